using UnityEngine;

public class VehicleControl : MonoBehaviour
{
    public float VelocidadConstante;

    // Update is called once per frame
    void Update()
    {
        //Avanza el auto sobre el eje x con la velocidad que le da ControlNivel1
        transform.position += new Vector3(VelocidadConstante * Time.deltaTime, 0, 0);
    }
}
