/*
 * On press plays the click clip at half volume; on release swaps the main panel for the
 * registration panel and hides the error notice.
 */
using UnityEngine;

public class BotonRegistro : MonoBehaviour
{
    public GameObject PanelPrincipal;
    public GameObject PanelRegistro;
    public GameObject AvisoError;
    private AudioSource ControlAudio;
    public AudioClip Clic;

    void Start()
    {
        // Requires an AudioSource on this same GameObject; BotonRegistroDOWN plays through it.
        ControlAudio = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    public void BotonRegistroDOWN()
    {
        ControlAudio.PlayOneShot(Clic, 0.5f);
    }
    public void BotonRegistroUP()
    {
        PanelPrincipal.SetActive(false);
        PanelRegistro.SetActive(true);
        AvisoError.SetActive(false);
    }
}
