/*
 * Leaves the help screen. Press plays the click at half volume; release hides the help panel and
 * shows the challenge panel again.
 */
using UnityEngine;

public class BotonVolverAyuda : MonoBehaviour
{
    public GameObject PanelAyuda;
    public GameObject PanelReto;
    private AudioSource ControlAudio;
    public AudioClip Clic;

    void Start()
    {
        ControlAudio = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    public void BotonVolverAyudaDOWN()
    {
        ControlAudio.PlayOneShot(Clic, 0.5f);
    }
    public void BotonVolverAyudaUP()
    {
        PanelAyuda.SetActive(false);
        PanelReto.SetActive(true);
    }
}
