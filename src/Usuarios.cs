using UnityEngine;
using System.IO;
using System.Linq;
using System.Text;

public class Usuarios : MonoBehaviour
{
    public int ContadorRegistros;
    public string JugadorEnTurno;
    public int IndiceJugadorEnTurno;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Returns true when the name is already taken, so true means nothing was saved.
    /// </summary>
    public bool GuardarUsuario(string Nombre, string Contrasena)
    {
        for (int i = 0; i <= PlayerPrefs.GetInt("ContadorRegistros"); i++)
        {
            if (Nombre == PlayerPrefs.GetString("Nombre" + "-" + i))
            {
                Debug.LogError("El usuario ya existe intente con otro");
                return true;
            }
        }
            // Users are stored under "Nombre-i" and "Contrasena-i" starting at index 1; with a
            // count of 2, the new user goes to index 3.
            ContadorRegistros = PlayerPrefs.GetInt("ContadorRegistros") + 1;
            PlayerPrefs.SetInt("ContadorRegistros", ContadorRegistros);
            PlayerPrefs.SetString("Nombre" + "-" + ContadorRegistros, Nombre);
            PlayerPrefs.SetString("Contrasena" + "-" + ContadorRegistros, Contrasena);
            
            // Only registration saves explicitly; the other setters rely on PlayerPrefs saving
            // when the application quits.
            PlayerPrefs.Save();

            Debug.Log(PlayerPrefs.GetString("Nombre" + "-" + ContadorRegistros));

            return false;
        

    }

    /// <summary>
    /// Returns true on the first matching name and password pair.
    /// </summary>
    public bool EntrarJuego(string Nombre, string Contrasena)//Para saber si el jugador hizo su registro
    {
        for (int i = 1; i <= PlayerPrefs.GetInt("ContadorRegistros"); i++)
        {
            if (Nombre == PlayerPrefs.GetString("Nombre" + "-" + i) && Contrasena == PlayerPrefs.GetString("Contrasena" + "-" + i))
            {
                Debug.Log("El usuario ya existe y la contrasena es correcta");
                // The stored index is the suffix for all per-level keys, for example
                // "PuntosNivel2-3".
                PlayerPrefs.SetInt("JugadorEnTurno", i);
                
                return true;
            }
        }
        Debug.Log("No se encontro el usuario o la contrasena es incorrecta");
        return false;
    }

    /// <summary>
    /// Not read from PlayerPrefs, so BorrarDatos does not affect admin login.
    /// </summary>
    public bool IngresoAdmin(string Nombre, string Contrasena)
    {
        if(Nombre == "Peldenor" && Contrasena == "12345678")
        {
            Debug.Log("Admin Correcto");
            return true;
        }
        Debug.LogError("El admin es incorrecto");
        return false;
    }

    public void BorrarDatos()
    {
        // This also clears ContadorRegistros, so the next registration starts again at index 1.
        PlayerPrefs.DeleteAll();
    }

    public void ExportarDatos()//Exporta los datos obtenidos de playerPrefs en un archivo csv para pasarlo despues de excel
    {
        // Name of file
        string filename = Application.persistentDataPath + "/datos_juego.csv";

        // Delimiter between contents.
        string delimiter = ",";

        // This is who store string data as new line
        StringBuilder sb = new StringBuilder();

        // One line per index with columns: index, name, password, and points for levels 1 to 4; a
        // missing key exports as empty or 0.
        for (int i = 0; i <= PlayerPrefs.GetInt("ContadorRegistros"); i++)
        {
            sb.AppendLine(string.Join(delimiter, i, PlayerPrefs.GetString("Nombre" + "-" + i), PlayerPrefs.GetString("Contrasena" + "-" + i), PlayerPrefs.GetInt("PuntosNivel1" + "-" + i), PlayerPrefs.GetInt("PuntosNivel2" + "-" + i), PlayerPrefs.GetInt("PuntosNivel3" + "-" + i), PlayerPrefs.GetInt("PuntosNivel4" + "-" + i)));
        }

        // Overwrites any previous export at the same path.
        System.IO.File.WriteAllText(filename, sb.ToString());
    }

    //Seccion donde se almacenan los puntos y las vidas del jugador en PlayerPrefs

    public int VidasInicialesGuardadasNivel1(int Vidas, bool Funcion)
    {
        // Funcion true stores Vidas and returns 0; false ignores Vidas and returns the stored
        // value, which is 0 when none exists.
        if (Funcion == true)
        {
            // Recibe el valor del entero que se maneja en el ControlNivel1 y lo guarda en una id con su debido nombre
            PlayerPrefs.SetInt("VidasNivel1" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"), Vidas);
            return 0;
        }
        else
        {
            //Mediante una funcion ela cual se lle ea daan las vidas y si inicializa como falso va retornar el valor guardado
            return PlayerPrefs.GetInt("VidasNivel1" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"));
        }
    }

    public int PuntosGuardadosNivel1(int Puntos, bool Funcion)
    {
        // Read on every call, so the index always matches the most recent login.
        int IndicePlayerTurno = PlayerPrefs.GetInt("JugadorEnTurno");
        // Funcion true stores Puntos and returns 0; false ignores Puntos and returns the stored
        // value, which is 0 when none exists.
        if (Funcion == true)
        {
            PlayerPrefs.SetInt("PuntosNivel1" + "-" + IndicePlayerTurno, Puntos);
            return 0;
        }
        else
        {
            return PlayerPrefs.GetInt("PuntosNivel1" + "-" + IndicePlayerTurno);
        }
    }

    public int VidasInicialesGuardadasNivel2(int Vidas, bool Funcion)
    {
        // Same store-or-read contract as level 1, keyed as "VidasNivel2-index".
        if (Funcion == true)
        {
            // Recibe el valor del entero que se maneja en el ControlNivel2 y lo guarda en una id con su debido nombre
            PlayerPrefs.SetInt("VidasNivel2" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"), Vidas);
            return 0;
        }
        else
        {
            //Mediante una funcion ela cual se lle ea daan las vidas y si inicializa como falso va retornar el valor guardado
            return PlayerPrefs.GetInt("VidasNivel2" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"));
        }
    }

    public int PuntosGuardadosNivel2(int Puntos, bool Funcion)
    {
        int IndicePlayerTurno = PlayerPrefs.GetInt("JugadorEnTurno");
        // Same store-or-read contract as level 1, keyed as "PuntosNivel2-index".
        if (Funcion == true)
        {
            PlayerPrefs.SetInt("PuntosNivel2" + "-" + IndicePlayerTurno, Puntos);
            return 0;
        }
        else
        {
            return PlayerPrefs.GetInt("PuntosNivel2" + "-" + IndicePlayerTurno);
        }
    }

    public int VidasInicialesGuardadasNivel3(int Vidas, bool Funcion)
    {
        // Same store-or-read contract as level 1, keyed as "VidasNivel3-index".
        if (Funcion == true)
        {
            // Recibe el valor del entero que se maneja en el ControlNivel3 y lo guarda en una id con su debido nombre
            PlayerPrefs.SetInt("VidasNivel3" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"), Vidas);
            return 0;
        }
        else
        {
            //Mediante una funcion ela cual se lle ea daan las vidas y si inicializa como falso va retornar el valor guardado
            return PlayerPrefs.GetInt("VidasNivel3" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"));
        }
    }

    public int PuntosGuardadosNivel3(int Puntos, bool Funcion)
    {
        int IndicePlayerTurno = PlayerPrefs.GetInt("JugadorEnTurno");
        // Same store-or-read contract as level 1, keyed as "PuntosNivel3-index".
        if (Funcion == true)
        {
            PlayerPrefs.SetInt("PuntosNivel3" + "-" + IndicePlayerTurno, Puntos);
            return 0;
        }
        else
        {
            return PlayerPrefs.GetInt("PuntosNivel3" + "-" + IndicePlayerTurno);
        }
    }

    public int VidasInicialesGuardadasNivel4(int Vidas, bool Funcion)
    {
        // Same store-or-read contract as level 1, keyed as "VidasNivel4-index".
        if (Funcion == true)
        {
            // Recibe el valor del entero que se maneja en el ControlNivel4 y lo guarda en una id con su debido nombre
            PlayerPrefs.SetInt("VidasNivel4" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"), Vidas);
            return 0;
        }
        else
        {
            //Mediante una funcion ela cual se lle ea daan las vidas y si inicializa como falso va retornar el valor guardado
            return PlayerPrefs.GetInt("VidasNivel4" + "-" + PlayerPrefs.GetInt("JugadorEnTurno"));
        }
    }

    public int PuntosGuardadosNivel4(int Puntos, bool Funcion)
    {
        int IndicePlayerTurno = PlayerPrefs.GetInt("JugadorEnTurno");
        // Same store-or-read contract as level 1, keyed as "PuntosNivel4-index".
        if (Funcion == true)
        {
            PlayerPrefs.SetInt("PuntosNivel4" + "-" + IndicePlayerTurno, Puntos);
            return 0;
        }
        else
        {
            return PlayerPrefs.GetInt("PuntosNivel4" + "-" + IndicePlayerTurno);
        }
    }
}
