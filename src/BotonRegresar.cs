/*
 * Reverses the registration button. Press plays the click at half volume; release hides the error
 * notice and the registration panel and shows the main panel again.
 */
using UnityEngine;

public class BotonRegresar : MonoBehaviour
{
    public GameObject PanelPrincipal;
    public GameObject PanelRegistro;
    public GameObject AvisoError;    
    private AudioSource ControlAudio;
    public AudioClip Clic;

    void Start()
    {
        ControlAudio = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    public void BotonRegresarDOWN()
    {
        ControlAudio.PlayOneShot(Clic, 0.5f);
    }
    public void BotonRegresarUP()
    {
        AvisoError.SetActive(false);
        PanelPrincipal.SetActive(true);
        PanelRegistro.SetActive(false);
    }
}
