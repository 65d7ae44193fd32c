/*
 * Answer button for ControlNivel4. Press plays a click; release hides the challenge panel and
 * sends Respuesta, which unpauses the scene and shows the player camera, then starts the
 * countdown.
 */
using UnityEngine;

public class BotonRespuestaNivel4 : MonoBehaviour
{
    public GameObject PanelReto;
    private AudioSource ControlAudio;
    public AudioClip Clic;

    public float Respuesta;
    private ControlNivel4 Enviar;
    void Start()
    {
        ControlAudio = GetComponent<AudioSource>();
        Enviar = FindObjectOfType<ControlNivel4>();
    }

    void Update()
    {

    }

    public void BotonRespuestaDOWN()
    {
        ControlAudio.PlayOneShot(Clic, 0.5f);
    }
    public void BotonRespuestaUP()
    {
        PanelReto.SetActive(false);
        Enviar.RespuestaReto(Respuesta);
        Enviar.IniciarReto(true);
    }
}
