using UnityEngine;

public class MouseLooker : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        LockCursor(true);
    }

    public void LockCursor(bool Bloquear)
    {
        //Bloquea y oculta el cursor, o lo libera y lo muestra
        Cursor.lockState = Bloquear ? CursorLockMode.Locked : CursorLockMode.None;
        Cursor.visible = !Bloquear;
    }
}
