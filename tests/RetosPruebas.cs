/*
 * Drives the level scenes frame by frame and checks the end panel, lives, points, vehicle speed
 * and position, time scale and cursor state. Each scene takes a challenge name, the correct answer
 * and the entered answer, and in some tests one more argument such as a mode or an item count.
 * Correr runs a scene to its end, while Cuadro advances one frame and Responder and Seguir step
 * through answering and continuing. Prueba's constructor clears PlayerPrefs first, so lives and
 * points start empty unless a test saves them.
 */
using UnityEngine;
using Xunit;

public class RetosPruebas : Prueba
{
    /// <summary>
    /// The three objects the end panel shows on a win, in the order Inspector.Activos joins them.
    /// </summary>
    const string Gano = "PanelFinReto, AvisoGanarReto, BotonSiguienteReto";

    /// <summary>
    /// A target the counter has already reached runs no frames; Nivel4Pruebas also uses it to run a
    /// set number of frames past the current one.
    /// </summary>
    internal static void CorrerHasta(EscenaReto escena, int cuadro)
    {
        while (escena.Cuadros < cuadro)
        {
            escena.Cuadro();
        }
    }

    [Fact]
    public void RespuestaCorrectaGanaDiezPuntos()
    {
        var escena = new EscenaNivel1("Reto1", 30, 30);
        escena.Correr();
        Assert.Equal(Gano, Inspector.Activos(escena.Avisos));
        Assert.Equal(10, escena.Puntos);
    }

    /// <summary>
    /// An entered 500 against 600 is wrong: with 2 lives one is lost and a retry is offered, while
    /// with 0 lives the count stays 0 and the panel adds the no-lives notice and offers the level
    /// menu instead.
    /// </summary>
    [Theory]
    [InlineData(2, 1, "PanelFinReto, AvisoPerdioRetoRespuesta, BotonReintentarReto")]
    [InlineData(0, 0, "PanelFinReto, AvisoSinVidas, AvisoPerdioRetoRespuesta, BotonMenuNiveles")]
    public void RespuestaIncorrectaQuitaUnaVidaOAvisaSinVidas(int vidas, int vidasDespues, string activos)
    {
        var escena = new EscenaNivel1("Reto2", 600, 500);
        escena.Alumno.VidasInicialesGuardadasNivel1(vidas, true);
        escena.Correr();
        Assert.Equal(activos, Inspector.Activos(escena.Avisos));
        Assert.Equal(vidasDespues, escena.Vidas);
        Assert.Equal(0, escena.Puntos);
    }

    [Fact]
    public void ChoqueMuestraElAvisoDeColision()
    {
        var escena = new EscenaNivel1("Reto3", 55, 55, "choque");
        escena.Alumno.VidasInicialesGuardadasNivel1(1, true);
        escena.Correr();
        Assert.Equal("PanelFinReto, AvisoPerdioRetoColision, BotonReintentarReto", Inspector.Activos(escena.Avisos));
        Assert.Equal(0, escena.Vidas);
    }

    [Fact]
    public void Reto2PoneLaEscuelaEnLaRespuestaMenos590()
    {
        // After one frame and the answer, the school sits at the entered answer minus 590: 500 −
        // 590 = −90.
        var escena = new EscenaNivel1("Reto2", 600, 500);
        escena.Cuadro();
        escena.Responder();
        Assert.Equal(-90, escena.Escuela.transform.position.x);
    }

    /// <summary>
    /// Frame 451 is where the speed after 9 seconds is read: from rest to 4.5 is 0.5 per second
    /// squared, and from 20 to 22.7 is 0.3, within 0.05.
    /// </summary>
    [Theory]
    [InlineData("Nivel2Reto1", 25, 0, 4.5f)]
    [InlineData("Nivel2Reto3", 20, 20, 22.7f)]
    public void ArrancaConSuVelocidadYAcelera(string reto, float respuesta, float inicial, float a9Segundos)
    {
        var escena = new EscenaNivel1(reto, respuesta, respuesta);
        var auto = escena.Movil.GetComponent<VehicleControl>();
        escena.Cuadro();
        escena.Responder();
        Assert.Equal(inicial, auto.VelocidadConstante);
        CorrerHasta(escena, 451);
        Assert.Equal(a9Segundos, auto.VelocidadConstante, 0.05);
        escena.Seguir();
        Assert.Equal(10, escena.Puntos);
        // Al llegar frena a VelocidadFrenadoFinJuego
        Assert.Equal(10, auto.VelocidadConstante);
    }

    [Fact]
    public void Nivel2Reto2FrenaHastaDetenerseDespuesDeLlegar()
    {
        // An entered −6 is the braking rate: stopping from 60 takes 60 / 6 = 10 s over 60² / (2 ·
        // 6) = 300 m.
        var escena = new EscenaNivel1("Nivel2Reto2", -6, -6);
        escena.Correr();
        // 600 m a 60 m/s y luego 300 m frenando
        Assert.Equal(310, escena.Movil.transform.position.x, 2.0);
        Assert.Equal(0, escena.Movil.GetComponent<VehicleControl>().VelocidadConstante, 0.5);
        Assert.Equal(Gano, Inspector.Activos(escena.Avisos));
    }

    [Fact]
    public void Nivel3EsperaEnPausaLaRespuestaGiraYLiberaElCursor()
    {
        // Nivel3 holds time at 0 before the answer, with the vehicle still and the cursor locked;
        // winning then frees and shows the cursor.
        var escena = new EscenaNivel1("Nivel3", 0.5f, 0.5f);
        var inicio = escena.Movil.transform.position;
        CorrerHasta(escena, 10);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(inicio, escena.Movil.transform.position);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        escena.Responder();
        escena.Seguir();
        Assert.Equal(Gano, Inspector.Activos(escena.Avisos));
        Assert.Equal(10, escena.Puntos);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void EscapePausaYReanuda()
    {
        // In the pausa mode, time is stopped and the pause image is shown by frame 51; by frame
        // 101 play has resumed, and the vehicle has not moved in between.
        var escena = new EscenaNivel1("Reto1", 30, 30, "pausa");
        escena.Cuadro();
        escena.Responder();
        CorrerHasta(escena, 51);
        var x = escena.Movil.transform.position.x;
        Assert.Equal(0, Time.timeScale);
        Assert.True(escena.Control.ImagenPausa.activeSelf);
        CorrerHasta(escena, 101);
        Assert.Equal(x, escena.Movil.transform.position.x);
        Assert.Equal(1, Time.timeScale);
        Assert.False(escena.Control.ImagenPausa.activeSelf);
    }

    [Fact]
    public void ElDisparoDestruyeElObstaculoYLuegoElProyectil()
    {
        // The clone is fired with a z speed of 10; after the run, both the obstacle and the clone
        // convert to false, as destroyed objects do in Unity.
        var escena = new EscenaDisparo();
        escena.Correr();
        Assert.NotNull(escena.Clon);
        Assert.Equal(10, escena.Clon.GetComponent<Rigidbody>().velocity.z);
        Assert.False(escena.Obstaculo);
        Assert.False(escena.Clon);
    }
}

public class Nivel4Pruebas : Prueba
{
    [Fact]
    public void PausadoConLaCamaraApagadaHastaLaRespuesta()
    {
        var escena = new EscenaNivel4("Nivel4", 117.6f, 117.6f);
        escena.Cuadro();
        escena.Cuadro();
        Assert.Equal(0, Time.timeScale);
        Assert.False(escena.Control.CamaraJugador.activeSelf);
        escena.Responder();
        Assert.Equal(1, Time.timeScale);
        Assert.True(escena.Control.CamaraJugador.activeSelf);
    }

    /// <summary>
    /// 117.6 is correct: both saved lives remain, 10 points are given and the board keeps gravity
    /// off. 100 is wrong: one life is lost and the board gets gravity and falls. Either way its
    /// constraints are cleared.
    /// </summary>
    [Theory]
    [InlineData(117.6f, "PanelFinReto, AvisoGanarReto, BotonSiguienteReto", 2, 10, false)]
    [InlineData(100f, "PanelFinReto, AvisoPerdioRetoRespuesta, BotonReintentarReto", 1, 0, true)]
    public void LaPizarraResuelveLaRespuesta(float respuesta, string activos, int vidas, int puntos, bool cae)
    {
        var escena = new EscenaNivel4("Nivel4", 117.6f, respuesta);
        escena.Alumno.VidasInicialesGuardadasNivel4(2, true);
        escena.Correr();
        // Quitar la pausa del final no vuelve a resolver el reto
        EngineLoop.Press("escape");
        // Running 200 frames past the end after unpausing means a second resolution would show up
        // in the lives or points.
        RetosPruebas.CorrerHasta(escena, escena.Cuadros + 200);
        Assert.Equal(activos, Inspector.Activos(escena.Avisos));
        Assert.Equal(vidas, escena.Vidas);
        Assert.Equal(puntos, escena.Puntos);
        var pizarra = escena.Objetivo.GetComponent<Rigidbody>();
        Assert.Equal(cae, pizarra.useGravity);
        Assert.Equal(RigidbodyConstraints.None, pizarra.constraints);
    }

    [Theory]
    [InlineData("Nivel4Reto2", 50)]
    [InlineData("Nivel4Reto3", 120)]
    public void EscritorioYLockerResuelvenPorSuEtiqueta(string reto, float respuesta)
    {
        var escena = new EscenaNivel4(reto, respuesta, respuesta);
        escena.Correr();
        Assert.Equal("PanelFinReto, AvisoGanarReto, BotonSiguienteReto", Inspector.Activos(escena.Avisos));
        Assert.Equal(10, escena.Puntos);
    }

    [Fact]
    public void ConMenosItemsSeAcabaElTiempo()
    {
        // With 2 as the fourth argument, the run ends on time with ItemsRestantes still 2; no
        // starting lives are saved here, and the panel also shows the no-lives notice.
        var escena = new EscenaNivel4("Nivel4Reto2", 50, 50, 2);
        escena.Correr();
        Assert.Equal("PanelFinReto, AvisoSinVidas, AvisoPerdioRetoTiempo, BotonMenuNiveles", Inspector.Activos(escena.Avisos));
        Assert.Equal(2, escena.Control.ItemsRestantes);
    }
}
