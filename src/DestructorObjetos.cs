using UnityEngine;

public class DestructorObjetos : MonoBehaviour
{
    public float LimiteTiempo = 1f;//Tiempo para destruir un elemento
    public bool detachChildren;

    /// <summary>
    /// Scheduling in Awake means the countdown starts when the object is created.
    /// </summary>
    void Awake()
    {
        // Invoke finds the method by its name, so renaming DestruyeAhora breaks this without any
        // compile error.
        Invoke("DestruyeAhora", LimiteTiempo);
        /*Coloca en cola la funcion que se le indique iniciando con el parametro a colocar y al final el tiempo que debe de encolar
        * la funcion que se ha indicado
        */
    }
    void DestruyeAhora()
    {
        // Detaching first lets the children outlive this object.
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        
        Destroy(gameObject);
    }
}
