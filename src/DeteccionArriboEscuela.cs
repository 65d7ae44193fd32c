using UnityEngine;

public class DeteccionArriboEscuela : MonoBehaviour
{
    private ControlNivel1 DeteccionEscuela;
    public GameObject UbicacionEscuela;


    // Start is called before the first frame update
    void Start()
    {
        // Looked up once; if there is no ControlNivel1 in the scene, entering the trigger throws.
        DeteccionEscuela = FindObjectOfType<ControlNivel1>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fires once for each entry, so leaving and re-entering reports arrival again.
    /// </summary>
    private void OnTriggerEnter(Collider other) //Verifica cuando el player llega a la escuela 
    {
        if (other.gameObject.tag == "Player")
        {
            DeteccionEscuela.Autollego();
            Debug.Log("autollego");
        }
    }

    public void PosicionarEscuela(float PosicionX)
    {
        // Only X varies; Y stays at 2.45 and Z at -237.17.
        UbicacionEscuela.transform.position = new Vector3(PosicionX, 2.45f, -237.17f);
    }
}
