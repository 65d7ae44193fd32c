/*
 * Exit button. Press plays the click at half volume; release calls Application.Quit, which has no
 * effect inside the editor.
 */
using UnityEngine;

public class BotonSalir : MonoBehaviour
{    
    private AudioSource ControlAudio;
    public AudioClip Clic;

    void Start()
    {
        ControlAudio = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    public void BotonSalirDOWN()
    {
        ControlAudio.PlayOneShot(Clic, 0.5f);
    }

    public void BotonSalirUP()
    {
        Application.Quit();
    }
}
