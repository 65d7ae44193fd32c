/*
 * Tests account storage, the main menu and input helpers: registering and logging in players,
 * admin login, CSV export and wiping of players, the panels each menu button leaves active, two
 * input validators and a two-value selection label.
 */
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

// El motor de reemplazo es un solo mundo estatico
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba
{
    /// <summary>
    /// Runs before every test, since xUnit builds a new instance each time; DeleteAll empties the
    /// keys and rewrites PlayerPrefs.txt, so players saved by one test never reach the next.
    /// </summary>
    protected Prueba()
    {
        EngineLoop.Unload();
        PlayerPrefs.DeleteAll();
    }
}

public class CuentasYMenuPruebas : Prueba
{
    readonly Usuarios alumno = new GameObject("Usuarios").AddComponent<Usuarios>();

    [Fact]
    public void RegistraEntraYGuardaAlJugador()
    {
        // GuardarUsuario returns false for a new name and true for a taken one, whatever the
        // password; the second component can then log in, so the accounts live in PlayerPrefs
        // rather than in the component.
        Assert.False(alumno.GuardarUsuario("ana", "1234"));
        Assert.True(alumno.GuardarUsuario("ana", "otra"));
        var otro = new GameObject("Otro").AddComponent<Usuarios>();
        Assert.True(otro.EntrarJuego("ana", "1234"));
        Assert.False(otro.EntrarJuego("ana", "mala"));
        Assert.False(otro.EntrarJuego("", ""));
        Assert.True(otro.IngresoAdmin("Peldenor", "12345678"));
        Assert.False(otro.IngresoAdmin("ana", "1234"));
    }

    [Fact]
    public void ExportaUnaFilaPorJugadorConSusPuntos()
    {
        alumno.GuardarUsuario("ana", "1234");
        alumno.GuardarUsuario("luis", "abcd");
        alumno.EntrarJuego("luis", "abcd");
        alumno.PuntosGuardadosNivel2(10, true);
        alumno.ExportarDatos();
        // Row 0 has an empty name and password; luis's 10 points land in the fifth column because
        // he logged in before PuntosGuardadosNivel2 was called.
        Assert.Equal(new[] { "0,,,0,0,0,0", "1,ana,1234,0,0,0,0", "2,luis,abcd,0,10,0,0" }, File.ReadAllLines(Application.persistentDataPath + "/datos_juego.csv"));
    }

    [Fact]
    public void BorrarVaciaLosJugadores()
    {
        alumno.GuardarUsuario("ana", "1234");
        alumno.BorrarDatos();
        Assert.False(alumno.EntrarJuego("ana", "1234"));
        Assert.Equal(0, PlayerPrefs.GetInt("ContadorRegistros"));
    }

    [Fact]
    public void BotonesDelMenuCambianLosPanelesYSalirCierra()
    {
        var escena = new EscenaMenu();
        // Each entry is a button and the panels active after pressing it.
        Assert.Equal(new[]
        {
            "BotonRegistro: PanelRegistro",
            "BotonRegresar: PanelPrincipal",
            "BotonRegresarAdmin: PanelPrincipal",
            "BotonVolverAyuda: PanelPrincipal, PanelReto",
            "BotonSalir: PanelPrincipal, PanelReto",
        }, escena.Correr());
        Assert.True(escena.Salio);
    }

    [Fact]
    public void ValidadoresDeTelefonoYDigitos()
    {
        Assert.Equal("(555) 123-4567", Inspector.Escribir(new TMP_PhoneNumberValidator(), "5551234567"));
        Assert.Equal("123", Inspector.Escribir(new TMP_DigitValidator(), "1a2b3"));
    }

    [Fact]
    public void ListaMuestraAmbosValoresOSuError()
    {
        Assert.Equal("Selected values:\n1 - 2", Inspector.Lista(1, 2));
        Assert.Equal("Error: Please make a selection", Inspector.Lista(0, -1));
    }
}
