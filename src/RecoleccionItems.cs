/*
 * Counts a pickup once when the player touches it: it lowers ItemsRestantes on the scene's
 * ControlNivel4, plays a click, then destroys the object after TiempoDestruccion.
 */
using UnityEngine;

public class RecoleccionItems : MonoBehaviour
{
    private AudioSource ControlAudio;
    public AudioClip Clic;
    public float TiempoDestruccion;
    private ControlNivel4 Items;
    /// <summary>
    /// Set on first player contact so repeat collisions during the destroy delay don't lower the
    /// count again.
    /// </summary>
    private bool Recolectado;

    // Start is called before the first frame update
    void Start()
    {
        Items = FindObjectOfType<ControlNivel4>();
        ControlAudio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision) 
    {
        if (collision.gameObject.tag == "Player" && !Recolectado)
        {
            Recolectado = true;
            Items.ItemsRestantes -= 1;
            ControlAudio.PlayOneShot(Clic, 0.5f);
            Destroy(gameObject, TiempoDestruccion);
        }
    }
}
