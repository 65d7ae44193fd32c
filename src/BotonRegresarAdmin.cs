/*
 * Leaves the admin panel. Press plays the click at half volume; release hides AvisoBorrarDatos,
 * AvisoExportarDatos and the admin panel, then reactivates the main panel so that neither notice
 * stays visible.
 */
using UnityEngine;

public class BotonRegresarAdmin : MonoBehaviour
{
    public GameObject PanelPrincipal;
    public GameObject PanelAdmin;
    public GameObject AvisoBorrarDatos;
    public GameObject AvisoExportarDatos;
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
        AvisoBorrarDatos.SetActive(false);
        AvisoExportarDatos.SetActive(false);
        PanelPrincipal.SetActive(true);
        PanelAdmin.SetActive(false);
    }
}
