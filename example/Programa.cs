/*
 * Reads the first argument as a command and checks the argument count and any numbers in `when`
 * guards and the branches after them. It then does one of three things: calls a `Usuarios` method
 * on a new object, runs one of the scene classes from Escenas.cs, or passes text through a TMP
 * validator or the dropdown sample. Any unknown command, wrong count or unparsable number makes
 * `Ejecutar` return false, and `Main` then prints the usage text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// El inicio: hace la parte del motor para los scripts del juego, un comando por corrida.
/// </summary>
public static class Programa
{
    const string Uso = @"Uso: dotnet run --project example -- COMANDO ...
  registrar NOMBRE CONTRASENA
  entrar NOMBRE CONTRASENA
  admin NOMBRE CONTRASENA
  exportar
  borrar
  menu
  reto Reto1|Reto2|Reto3|Nivel2Reto1|Nivel2Reto2|Nivel2Reto3|Nivel3|Nivel3Reto2|Nivel3Reto3 CORRECTA RESPUESTA [choque|pausa]
  reto Nivel4|Nivel4Reto2|Nivel4Reto3 CORRECTA RESPUESTA [ITEMS]
  disparar
  telefono DIGITOS
  digitos TEXTO
  lista VALOR1 VALOR2";

    /// <summary>
    /// `EscenaNivel1` takes the level from the name: names starting with "Reto" are level 1, and
    /// the others use the digit at index 5, so "Nivel3Reto2" gives level 3.
    /// </summary>
    static readonly string[] RetosNivel1 = { "Reto1", "Reto2", "Reto3", "Nivel2Reto1", "Nivel2Reto2", "Nivel2Reto3", "Nivel3", "Nivel3Reto2", "Nivel3Reto3" };
    static readonly string[] RetosNivel4 = { "Nivel4", "Nivel4Reto2", "Nivel4Reto3" };

    public static void Main(string[] args)
    {
        if (!Ejecutar(args))
        {
            Console.WriteLine(Uso);
        }
    }

    static bool Ejecutar(string[] a)
    {
        // A local function, so each account command gets its own new `Usuarios` component.
        Usuarios Alumno() => new GameObject("Usuarios").AddComponent<Usuarios>();
        // With no arguments `FirstOrDefault` gives null, which matches no case and reaches the
        // final return false.
        switch (a.FirstOrDefault())
        {
            case "registrar" when a.Length == 3:
                // A true result prints that the name already exists, so only false counts as a
                // saved player.
                Console.WriteLine(Alumno().GuardarUsuario(a[1], a[2]) ? "El nombre ya existe" : "Jugador guardado");
                return true;
            case "entrar" when a.Length == 3:
                Console.WriteLine(Alumno().EntrarJuego(a[1], a[2]) ? "El jugador entro al juego" : "El jugador no entro");
                return true;
            case "admin" when a.Length == 3:
                Console.WriteLine(Alumno().IngresoAdmin(a[1], a[2]) ? "El administrador entro" : "El administrador no entro");
                return true;
            case "exportar" when a.Length == 1:
                Alumno().ExportarDatos();
                // Reads back the file from `persistentDataPath`, which in these stubs is the
                // working directory; `ReadAllText` throws if `ExportarDatos` wrote no file under
                // this name.
                var archivo = Application.persistentDataPath + "/datos_juego.csv";
                Console.WriteLine("Archivo escrito: " + archivo);
                Console.Write(File.ReadAllText(archivo));
                return true;
            case "borrar" when a.Length == 1:
                Alumno().BorrarDatos();
                Console.WriteLine("Datos borrados");
                return true;
            case "menu" when a.Length == 1:
                new EscenaMenu().Correr();
                return true;
            // A failed number parse makes this case not match, so the command ends at the final
            // return false; "reto Reto1 5 5.0" passes both guards.
            case "reto" when a.Length >= 4 && Numero(a[2], out var correcta) && Numero(a[3], out var respuesta):
                var opcion = a.Length == 5 ? a[4] : null;
                // Level 4 names take an optional fifth argument, an item count that defaults to 4;
                // `Length` <= 5 rejects anything beyond it.
                if (RetosNivel4.Contains(a[1]) && a.Length <= 5)
                {
                    var items = 4;
                    // A fifth argument that is not an integer rejects the whole command rather
                    // than falling back to 4.
                    if (opcion != null && !int.TryParse(opcion, out items))
                    {
                        return false;
                    }
                    new EscenaNivel4(a[1], correcta, respuesta, items).Correr();
                    return true;
                }
                // The fifth argument here may only be missing, "choque" or "pausa"; any other word
                // returns false.
                if (RetosNivel1.Contains(a[1]) && a.Length <= 5 && opcion is null or "choque" or "pausa")
                {
                    new EscenaNivel1(a[1], correcta, respuesta, opcion).Correr();
                    return true;
                }
                return false;
            case "disparar" when a.Length == 1:
                new EscenaDisparo().Correr();
                return true;
            case "telefono" when a.Length == 2:
                Console.WriteLine("Texto: " + Inspector.Escribir(new TMP_PhoneNumberValidator(), a[1]));
                return true;
            case "digitos" when a.Length == 2:
                Console.WriteLine("Texto: " + Inspector.Escribir(new TMP_DigitValidator(), a[1]));
                return true;
            case "lista" when a.Length == 3 && int.TryParse(a[1], out var valor1) && int.TryParse(a[2], out var valor2):
                Console.WriteLine(Inspector.Lista(valor1, valor2));
                return true;
        }
        return false;
    }

    /// <summary>
    /// Parses with the invariant culture, so "2.5" reads the same on any machine;
    /// `NumberStyles.Float` allows no group separators, so "2,5" fails.
    /// </summary>
    static bool Numero(string texto, out float numero)
    {
        return float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero);
    }
}
