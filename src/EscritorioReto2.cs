using UnityEngine;

public class EscritorioReto2 : MonoBehaviour
{
    private ControlNivel4 LLegoEscritorio;
    // Start is called before the first frame update
    void Start()
    {
        LLegoEscritorio = FindObjectOfType<ControlNivel4>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Stay fires on every physics step while the overlap lasts, so the simulation call repeats.
    /// </summary>
    private void OnTriggerStay(Collider other) 
    {
        // Reacts to objects tagged Escritorio, not to the player.
        if (other.gameObject.tag == "Escritorio")
        {
            LLegoEscritorio.IniciarSimulacionEscritorio();
        }
    }
}
