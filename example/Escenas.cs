using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lo que haria el inspector y la interfaz: asignar campos y presionar botones.
/// </summary>
public static class Inspector
{
    public static void Asignar(object componente, string campo, object valor)
    {
        componente.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(componente, valor);
    }

    // Un objeto con su AudioSource y el sonido Clic, como los botones y los items
    public static GameObject ConSonido<T>(string nombre) where T : Component, new()
    {
        var boton = new GameObject(nombre);
        boton.AddComponent<AudioSource>();
        Asignar(boton.AddComponent<T>(), "Clic", new AudioClip("Clic"));
        return boton;
    }

    // Como el EventTrigger de la escena: primero DOWN y luego UP
    public static void Presionar(GameObject boton, string metodo)
    {
        boton.SendMessage(metodo + "DOWN");
        boton.SendMessage(metodo + "UP");
    }

    public static string Activos(IEnumerable<GameObject> objetos)
    {
        return string.Join(", ", objetos.Where(o => o.activeSelf).Select(o => o.name));
    }

    // Cada caracter pasa por el validador como lo haria un campo de texto, desde el texto vacio
    public static string Escribir(TMP_InputValidator validador, string entrada)
    {
        var texto = "";
        var posicion = 0;
        foreach (var caracter in entrada)
        {
            validador.Validate(ref texto, ref posicion, caracter);
        }
        return texto;
    }

    // DropdownSample con sus dos listas en esos valores; presiona su boton y devuelve el texto
    public static string Lista(int valor1, int valor2)
    {
        var muestra = new GameObject("DropdownSample").AddComponent<DropdownSample>();
        var texto = new GameObject("Texto").AddComponent<TextMeshProUGUI>();
        var sinOpcion = new GameObject("SinOpcion").AddComponent<TMP_Dropdown>();
        var conOpcion = new GameObject("ConOpcion").AddComponent<TMP_Dropdown>();
        sinOpcion.value = valor1;
        conOpcion.value = valor2;
        Asignar(muestra, "text", texto);
        Asignar(muestra, "dropdownWithoutPlaceholder", sinOpcion);
        Asignar(muestra, "dropdownWithPlaceholder", conOpcion);
        muestra.OnButtonClick();
        return texto.text;
    }
}

/// <summary>
/// El menu: paneles, avisos y los botones que los cambian.
/// </summary>
public class EscenaMenu
{
    public List<GameObject> Paneles;
    public List<GameObject> Botones;
    public bool Salio;

    public EscenaMenu()
    {
        Paneles = new[] { "PanelPrincipal", "PanelRegistro", "AvisoError", "PanelAdmin", "AvisoBorrarDatos", "AvisoExportarDatos", "PanelReto", "PanelAyuda" }
            .Select(n => new GameObject(n)).ToList();
        // Al abrir se ven el panel principal y un aviso de error de una visita anterior
        Paneles.Skip(3).Append(Paneles[1]).ToList().ForEach(p => p.SetActive(false));
        Botones = new List<GameObject>
        {
            Inspector.ConSonido<BotonRegistro>("BotonRegistro"),
            Inspector.ConSonido<BotonRegresar>("BotonRegresar"),
            Inspector.ConSonido<BotonRegresarAdmin>("BotonRegresarAdmin"),
            Inspector.ConSonido<BotonVolverAyuda>("BotonVolverAyuda"),
            Inspector.ConSonido<BotonSalir>("BotonSalir"),
        };
        foreach (var script in Botones.Select(b => b.GetComponent<MonoBehaviour>()))
        {
            foreach (var campo in script.GetType().GetFields().Where(c => c.FieldType == typeof(GameObject)))
            {
                campo.SetValue(script, Panel(campo.Name));
            }
        }
        Application.quitting += () =>
        {
            Salio = true;
            Console.WriteLine("La aplicacion se cerro");
        };
    }

    GameObject Panel(string nombre) => Paneles.First(p => p.name == nombre);

    // Presiona cada boton e imprime y devuelve los paneles activos despues de cada uno
    public List<string> Correr()
    {
        var activos = new List<string>();
        EngineLoop.Frame(0.02f);
        foreach (var boton in Botones.TakeWhile(b => !Salio))
        {
            if (boton.name == "BotonRegresarAdmin")
            {
                // Como un ingreso correcto del administrador
                Panel("PanelPrincipal").SetActive(false);
                Panel("PanelAdmin").SetActive(true);
                Panel("AvisoBorrarDatos").SetActive(true);
                Panel("AvisoExportarDatos").SetActive(true);
            }
            if (boton.name == "BotonVolverAyuda")
            {
                // Como el boton de ayuda
                Panel("PanelAyuda").SetActive(true);
            }
            Inspector.Presionar(boton, boton.name.Replace("Admin", ""));
            activos.Add(boton.name + ": " + Inspector.Activos(Paneles));
            Console.WriteLine(activos.Last());
        }
        return activos;
    }
}

/// <summary>
/// Lo comun a las escenas de retos: el controlador con sus textos y avisos, el alumno y el boton de
/// respuesta; corre los cuadros e imprime una vez por segundo.
/// </summary>
public abstract class EscenaReto
{
    public Usuarios Alumno = new GameObject("Alumno").AddComponent<Usuarios>();
    public string NombreReto;
    public List<GameObject> Avisos = new List<GameObject>();
    public List<Text> Textos = new List<Text>();
    public GameObject BotonRespuesta;
    public int Cuadros;
    public int CuadroRespuesta;

    protected T Controlador<T, TBoton>(string nombreReto, float correcta, float respuesta) where T : MonoBehaviour, new() where TBoton : Component, new()
    {
        NombreReto = nombreReto;
        var control = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (var campo in typeof(T).GetFields())
        {
            if (campo.FieldType == typeof(Text))
            {
                Textos.Add(new GameObject(campo.Name).AddComponent<Text>());
                campo.SetValue(control, Textos.Last());
            }
            if (campo.FieldType == typeof(GameObject))
            {
                // Los avisos empiezan ocultos, como en la escena
                Avisos.Add(new GameObject(campo.Name));
                Avisos.Last().SetActive(false);
                campo.SetValue(control, Avisos.Last());
            }
        }
        Inspector.Asignar(control, "NombreReto", nombreReto);
        Inspector.Asignar(control, "RespuestaCorrecta", correcta);
        Inspector.Asignar(control, "Alumno", Alumno);
        BotonRespuesta = Inspector.ConSonido<TBoton>("BotonRespuesta");
        Inspector.Asignar(BotonRespuesta.GetComponent<TBoton>(), "Respuesta", respuesta);
        Inspector.Asignar(BotonRespuesta.GetComponent<TBoton>(), "PanelReto", new GameObject("PanelReto"));
        return control;
    }

    public int Nivel => NombreReto.StartsWith("Reto") ? 1 : NombreReto[5] - '0';
    public int Vidas => Guardado("VidasInicialesGuardadasNivel");
    public int Puntos => Guardado("PuntosGuardadosNivel");
    public bool Terminado => Avisos.First(a => a.name == "PanelFinReto").activeSelf;

    int Guardado(string metodo)
    {
        return (int)typeof(Usuarios).GetMethod(metodo + Nivel).Invoke(Alumno, new object[] { 0, false });
    }

    // Un cuadro de 0.02 s; los contactos solo mientras corre la fisica
    public virtual void Cuadro()
    {
        EngineLoop.Frame(0.02f);
        Cuadros++;
        if (Time.timeScale > 0)
        {
            Contactos();
        }
    }

    protected abstract void Contactos();

    public void Responder()
    {
        CuadroRespuesta = Cuadros;
        Inspector.Presionar(BotonRespuesta, "BotonRespuesta");
    }

    public void Correr()
    {
        Cuadro();
        Responder();
        Seguir();
    }

    // Corre hasta el aviso final (o 60 s) e imprime una vez por segundo
    public void Seguir()
    {
        while (!Terminado && Cuadros < 3000)
        {
            Cuadro();
            if (Cuadros % 50 == 0)
            {
                Console.WriteLine($"{Cuadros / 50,2} s | " + string.Join(" | ", Textos.Select(t => t.gameObject.name + " " + t.text)) + Estado());
            }
        }
        Console.WriteLine("Activos: " + Inspector.Activos(Avisos));
        Console.WriteLine($"Vidas guardadas: {Vidas}, puntos guardados: {Puntos}");
        Final();
    }

    protected virtual string Estado() => "";

    protected virtual void Final()
    {
    }
}

/// <summary>
/// Niveles 1 a 3 (ControlNivel1): el auto o la patrulla va a la escuela.
/// </summary>
public class EscenaNivel1 : EscenaReto
{
    public ControlNivel1 Control;
    public GameObject Movil, Escuela, Obstaculo;
    public bool Pausas;
    bool enEscuela, enObstaculo;

    public EscenaNivel1(string nombreReto, float correcta, float respuesta, string opcion = null)
    {
        Control = Controlador<ControlNivel1, BotonRespuesta>(nombreReto, correcta, respuesta);
        Control.PosicionInicialAuto = -590;
        Movil = new GameObject(Nivel == 3 ? "Patrulla" : "Auto") { tag = "Player" };
        Movil.AddComponent<Collider>();
        Control.PosicionActualAuto = Movil.transform;
        Escuela = new GameObject("Escuela");
        Escuela.AddComponent<DeteccionArriboEscuela>().UbicacionEscuela = Escuela;
        if (Nivel == 3)
        {
            // La patrulla gira en un circulo de radio 10 y la escuela esta un cuarto de vuelta adelante
            var centro = new GameObject("Centro");
            Movil.transform.position = new Vector3(10, 0, 0);
            Movil.AddComponent<GiraEntorno>().Objetivo = centro.transform;
            Escuela.transform.position = Quaternion.AngleAxis(90, centro.transform.up) * Movil.transform.position;
            new GameObject("Camara").AddComponent<MouseLooker>();
        }
        else
        {
            Movil.transform.position = new Vector3(-590, 2.45f, -237.17f);
            Movil.AddComponent<VehicleControl>();
            Escuela.transform.position = new Vector3(10, 2.45f, -237.17f);
        }
        if (opcion == "choque")
        {
            Obstaculo = new GameObject("Obstaculo");
            Obstaculo.transform.position = Movil.transform.position + (Escuela.transform.position - Movil.transform.position) * 0.5f;
            Obstaculo.AddComponent<ControlObstaculo>();
        }
        Pausas = opcion == "pausa";
    }

    public override void Cuadro()
    {
        base.Cuadro();
        if (Pausas && (Cuadros == 50 || Cuadros == 100))
        {
            EngineLoop.Press("escape");
        }
    }

    protected override void Contactos()
    {
        if (Llega(Escuela, ref enEscuela))
        {
            Escuela.SendMessage("OnTriggerEnter", Movil.GetComponent<Collider>());
        }
        if (Obstaculo != null && Llega(Obstaculo, ref enObstaculo))
        {
            Obstaculo.SendMessage("OnCollisionEnter", new Collision(Movil));
        }
    }

    // Verdadero en el cuadro en que el movil llega a 1 m del objeto
    bool Llega(GameObject objeto, ref bool dentro)
    {
        var antes = dentro;
        dentro = Vector3.Distance(Movil.transform.position, objeto.transform.position) <= 1;
        return dentro && !antes;
    }

    protected override void Final()
    {
        if (Nivel == 3)
        {
            Console.WriteLine($"Cursor: {Cursor.lockState}, visible: {Cursor.visible}");
        }
    }
}

/// <summary>
/// Nivel 4 (ControlNivel4): el jugador recoge los items y llega a la pizarra, al escritorio o al locker.
/// </summary>
public class EscenaNivel4 : EscenaReto
{
    public ControlNivel4 Control;
    public GameObject Jugador, Objetivo;
    public List<GameObject> Items = new List<GameObject>();
    public int ItemsPorTomar, ItemsTomados;
    Collider toca;

    public EscenaNivel4(string nombreReto, float correcta, float respuesta, int items = 4)
    {
        Control = Controlador<ControlNivel4, BotonRespuestaNivel4>(nombreReto, correcta, respuesta);
        Control.LimiteTiempo = 30;
        Control.TiempoRetrasoFin = 2;
        Jugador = new GameObject("Jugador") { tag = "Player" };
        toca = Jugador.AddComponent<Collider>();
        for (int i = 1; i <= 4; i++)
        {
            Items.Add(Inspector.ConSonido<RecoleccionItems>("Item" + i));
            Items.Last().GetComponent<RecoleccionItems>().TiempoDestruccion = 0.5f;
        }
        ItemsPorTomar = items;
        Objetivo = new GameObject(nombreReto == "Nivel4" ? "Pizarra" : nombreReto == "Nivel4Reto2" ? "Escritorio" : "Locker");
        if (nombreReto == "Nivel4")
        {
            Objetivo.AddComponent<Rigidbody>();
            Objetivo.AddComponent<Pizarra>();
        }
        else
        {
            if (nombreReto == "Nivel4Reto2")
            {
                Objetivo.AddComponent<EscritorioReto2>();
            }
            else
            {
                Objetivo.AddComponent<LockerReto3>();
            }
            // Lo que llega al escritorio o al locker lleva su etiqueta: Escritorio o Locker
            toca = new GameObject("Zona" + Objetivo.name) { tag = Objetivo.name }.AddComponent<Collider>();
        }
    }

    // Despues de la respuesta toca un item por segundo y, con todos los tomados, el objetivo en cada cuadro
    protected override void Contactos()
    {
        if (CuadroRespuesta == 0)
        {
            return;
        }
        if (ItemsTomados < ItemsPorTomar)
        {
            if ((Cuadros - CuadroRespuesta) % 50 == 0)
            {
                Items[ItemsTomados++].SendMessage("OnCollisionEnter", new Collision(Jugador));
            }
        }
        else
        {
            Objetivo.SendMessage("OnTriggerStay", toca);
        }
    }

    protected override string Estado() => " | ItemsRestantes " + Control.ItemsRestantes;

    protected override void Final()
    {
        Console.WriteLine("CamaraJugador activa: " + Control.CamaraJugador.activeSelf);
        if (NombreReto == "Nivel4")
        {
            var pizarra = Objetivo.GetComponent<Rigidbody>();
            Console.WriteLine($"Pizarra useGravity: {pizarra.useGravity}, constraints: {pizarra.constraints}");
        }
    }
}

/// <summary>
/// El tirador dispara un proyectil contra un obstaculo que tiene enfrente.
/// </summary>
public class EscenaDisparo
{
    public GameObject Tirador, Proyectil, Obstaculo, Clon;

    public EscenaDisparo()
    {
        // El prefab queda fuera de la escena: inactivo, sin Awake
        Proyectil = new GameObject("Proyectil") { tag = "Projectile" };
        Proyectil.SetActive(false);
        Proyectil.AddComponent<DestructorObjetos>();
        Tirador = new GameObject("Tirador");
        var tirador = Tirador.AddComponent<Shooter>();
        tirador.projectile = Proyectil;
        tirador.shootSFX = new AudioClip("Disparo");
        Obstaculo = new GameObject("Obstaculo");
        Obstaculo.transform.position = new Vector3(0, 0, 2);
        Obstaculo.AddComponent<ControlObstaculo>();
    }

    // Presiona Fire1 y corre 2 s; el cuadro despues de aparecer, el proyectil toca el obstaculo
    public void Correr()
    {
        EngineLoop.Press("Fire1");
        for (int cuadro = 1; cuadro <= 100; cuadro++)
        {
            var habiaObstaculo = (bool)Obstaculo;
            var habiaClon = (bool)Clon;
            EngineLoop.Frame(0.02f);
            if (cuadro == 1)
            {
                Clon = UnityEngine.Object.FindObjectOfType<DestructorObjetos>().gameObject;
                Console.WriteLine($"{cuadro * 0.02:0.00} s: aparece {Clon.name} en {Clon.transform.position} con velocidad {Clon.GetComponent<Rigidbody>().velocity}");
            }
            if (cuadro == 2)
            {
                Obstaculo.SendMessage("OnCollisionEnter", new Collision(Clon));
            }
            if (habiaObstaculo && !Obstaculo)
            {
                Console.WriteLine($"{cuadro * 0.02:0.00} s: obstaculo destruido");
            }
            if (habiaClon && !Clon)
            {
                Console.WriteLine($"{cuadro * 0.02:0.00} s: proyectil destruido");
            }
        }
    }
}
