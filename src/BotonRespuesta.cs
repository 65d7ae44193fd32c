/*
 * Answer button for ControlNivel1. Press plays a click; release hides the challenge panel, sends
 * this button's Respuesta to the ControlNivel1 found at Start, and only then starts its clock.
 */
using UnityEngine;

public class BotonRespuesta : MonoBehaviour
{
    public GameObject PanelReto;
    private AudioSource ControlAudio;
    public AudioClip Clic;

    public float Respuesta;
    private ControlNivel1 Enviar;
    void Start()
    {
        ControlAudio = GetComponent<AudioSource>();
        Enviar = FindObjectOfType<ControlNivel1>();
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
