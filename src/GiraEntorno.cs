using UnityEngine;

public class GiraEntorno : MonoBehaviour
{
    public Transform Objetivo;
    public float Velocidad;

    // Start is called before the first frame update
    void Start()
    {
        // With no target, it rotates about its own position and up axis, which spins it in place.
        if (Objetivo == null) 
        {
            Objetivo = gameObject.transform;
            Debug.Log("No se definio algun objetivo, rotara entorno al padre en la jerarquia");
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Velocidad is in degrees per second; 90 gives a quarter turn each second.
        transform.RotateAround(Objetivo.transform.position, Objetivo.transform.up, Velocidad * Time.deltaTime);
    }
}
