using UnityEngine;

public class Pizarra : MonoBehaviour
{
    private ControlNivel4 InicioSimulacion;
    private Rigidbody ControlarGravedad;

    // Start is called before the first frame update
    void Start()
    {
        InicioSimulacion = FindObjectOfType<ControlNivel4>();
        // Requires a Rigidbody on this object, otherwise Start throws.
        ControlarGravedad = GetComponent<Rigidbody>();
        ControlarGravedad.useGravity = false;
        // Held completely still until the player comes close.
        ControlarGravedad.constraints = RigidbodyConstraints.FreezeAll;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay(Collider other) //Si el jugador se acerca a la pizarra le habilitara la gravedad
    {
        if(other.gameObject.tag == "Player")
        {
            InicioSimulacion.IniciarSimulacionPizarra();

            // Reapplied on every physics step while the player is inside, so changes to
            // GravedadPizarraReto1 take effect at once.
            ControlarGravedad.useGravity = InicioSimulacion.GravedadPizarraReto1;
            // Constraints are released even when gravity stays off.
            ControlarGravedad.constraints = RigidbodyConstraints.None;

            Debug.LogWarning("JugadorEnPizarra");
        }
    }
}
