using UnityEngine;

public class LockerReto3 : MonoBehaviour
{
    private ControlNivel4 LlegoLocker;
    // Start is called before the first frame update
    void Start()
    {
        LlegoLocker = FindObjectOfType<ControlNivel4>();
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
        // Reacts to objects tagged Locker, not to the player.
        if (other.gameObject.tag == "Locker")
        {
            LlegoLocker.IniciarSimulacionLocker();
        }
    }
}
