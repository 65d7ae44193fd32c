using UnityEngine;

/// <summary>
/// Obstacle that is destroyed by a projectile and reports player hits to the level controller.
/// </summary>
public class ControlObstaculo : MonoBehaviour
{
    private ControlNivel1 EnviarColision;
    // Start is called before the first frame update
    void Start()
    {
        EnviarColision = FindObjectOfType<ControlNivel1>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter(Collision other) 
    {
        // Both checks are independent, so one collision can trigger both.
        if (other.gameObject.tag == "Projectile")
        {
            Destroy(gameObject);//Destruye el objetivo
        }

        if (other.gameObject.tag == "Player")
        {
            EnviarColision.AutoColisiono();
        }
    }
}
