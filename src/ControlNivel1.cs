/*
 * Runs one challenge scene of the first three levels, and every branch is chosen by the NombreReto
 * string: Reto1 to Reto3, Nivel2Reto1 to Nivel2Reto3, or Nivel3, Nivel3Reto2 and Nivel3Reto3. An
 * answer button calls RespuestaReto, which sets the car or patrol speed from the chosen value, and
 * then IniciarReto to run the clock. Update recomputes the accelerating speeds and redraws the HUD
 * on every frame. AutoColisiono and Autollego end a run by scheduling PerdioRetoColisiono,
 * PerdioRetoRespuestaIncorrecta or GanoReto through Invoke. Those end screens pause the game and
 * update lives or points through Alumno where they apply.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlNivel1 : MonoBehaviour
{
    /// <summary>
    /// Stores lives and points, with a separate method pair for each level. Here it is called with
    /// (0, false) when its return value is read, and with (value, true) when a new value is passed
    /// in.
    /// </summary>
    public Usuarios Alumno;
    /// <summary>
    /// Must match one of the nine names compared in this class exactly. Otherwise all of the
    /// name-specific speed, HUD and lives branches are skipped.
    /// </summary>
    public string NombreReto;

    /// <summary>
    /// The clock counts up to this many seconds, then resets TiempoTranscurrido to 0 and stops.
    /// Reaching the limit does not end the challenge.
    /// </summary>
    public float LimiteTiempo = 30f;
    private float TiempoTranscurrido;
    private bool IniciarReloj;
    /// <summary>
    /// Seconds between a collision or an arrival and its end screen. Autollego overwrites this
    /// value for Nivel2Reto2.
    /// </summary>
    public float RetrasoFinJuego = 3f;
    /// <summary>
    /// Speed given to the car when a level 1 or level 2 run ends, replacing the speed that was
    /// derived from the answer.
    /// </summary>
    public float VelocidadFrenadoFinJuego = 10f;
    public Text RelojUI;

    /// <summary>
    /// X coordinate from which the distance readout is measured.
    /// </summary>
    public float PosicionInicialAuto;
    public Transform PosicionActualAuto;
    public Text DistanciaRecorrida;
    private float DistanciaRecorridaAuto;

    public Text MostrarVelocidad;
    /// <summary>
    /// Last value passed to RespuestaReto. It drives the speed formulas and readouts, and Autollego
    /// compares it with RespuestaCorrecta.
    /// </summary>
    private float VariableSeleccionada;
    /// <summary>
    /// Compared with exact float equality, so it must hold exactly the value that the winning
    /// button sends.
    /// </summary>
    public float RespuestaCorrecta;

    /// <summary>
    /// Cached lives and points. Start loads only the pair that matches NombreReto's level; the
    /// other pairs stay 0.
    /// </summary>
    private int VidasNivel1;
    private int PuntosNivel1;
    private int VidasNivel2;
    private int PuntosNivel2;
    private int VidasNivel3;
    private int PuntosNivel3;

    public Text MostrarVidas;
    public Text MostrarPuntos;

    private bool Pausa;
    public GameObject ImagenPausa;

    private VehicleControl ControlVariablesAuto;
    public GameObject PanelFinReto;
    public GameObject AvisoSinVidas;     
    public GameObject AvisoGanarReto;    
    public GameObject AvisoPerdioRetoColision;
    public GameObject AvisoPerdioRetoRespuesta;
    public GameObject BotonReintentarReto;
    public GameObject BotonSiguienteReto;
    public GameObject BotonMenuNiveles;

    /// <summary>
    /// While true, Update applies the speed formula of the Nivel2 challenges. RespuestaReto,
    /// Autollego and AutoColisiono switch it on and off.
    /// </summary>
    private bool AcelerarAuto;
    private DeteccionArriboEscuela PosicionEscuela;
    public Text MostrarAceleracion;
    [Tooltip("Se usa solo en Nivel2Reto2")]
    public float TiempoDesaceleracion;
    /// <summary>
    /// Length of the Nivel2Reto2 deceleration in seconds. RespuestaReto replaces it with -60 /
    /// Respuesta.
    /// </summary>
    public float TiempoLimiteDesaceleracion = 8f;
    private GiraEntorno VelocidadLinealPatrulla;
    private MouseLooker DesbloquearCursor;

    /// <summary>
    /// Set to false at the start of the Nivel3 scenes and to true once an answer has been received.
    /// </summary>
    public bool RotarCamara;

    void Start()
    {
        AcelerarAuto = false;
        TiempoDesaceleracion = 0f;
        ControlVariablesAuto = FindObjectOfType<VehicleControl>();
        PosicionEscuela = FindObjectOfType<DeteccionArriboEscuela>();
        VelocidadLinealPatrulla = FindObjectOfType<GiraEntorno>();
        DesbloquearCursor = FindObjectOfType<MouseLooker>();
        // Time.timeScale and AudioListener.volume are global and survive scene loads. They are
        // reset here in case an earlier end screen or pause left them at 0.
        Time.timeScale = 1;
        AudioListener.volume = 1;

        // Loads only the lives and points of the level that this challenge belongs to.
        if (NombreReto=="Reto1" || NombreReto=="Reto2" || NombreReto=="Reto3")
        {
            VidasNivel1 = Alumno.VidasInicialesGuardadasNivel1(0, false);
            PuntosNivel1 = Alumno.PuntosGuardadosNivel1(0, false);
        }
        if (NombreReto =="Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            VidasNivel2 = Alumno.VidasInicialesGuardadasNivel2(0, false);
            PuntosNivel2 = Alumno.PuntosGuardadosNivel2(0, false);
        }
        // Level 3 scenes start frozen, with RotarCamara false, until RespuestaReto lifts the
        // pause.
        if (NombreReto == "Nivel3" || NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3")
        {
            VidasNivel3 = Alumno.VidasInicialesGuardadasNivel3(0, false);
            PuntosNivel3 = Alumno.PuntosGuardadosNivel3(0, false);
            PonerPausa();
            RotarCamara = false;
        }


        // All end-of-challenge notices and buttons start hidden; the Perdio and Gano methods
        // reveal the ones that apply.
        PanelFinReto.SetActive(false);
        AvisoSinVidas.SetActive(false);
        AvisoGanarReto.SetActive(false);
        AvisoPerdioRetoColision.SetActive(false);
        AvisoPerdioRetoRespuesta.SetActive(false);
        BotonReintentarReto.SetActive(false);
        BotonSiguienteReto.SetActive(false);
        BotonMenuNiveles.SetActive(false);
    }

    void Update()
    {
        // The clock advances only after IniciarReto(true), and not while paused, because
        // Time.deltaTime is then 0. TiempoTranscurrido also feeds the Nivel2Reto1 and Nivel2Reto3
        // speed formulas.
        if (IniciarReloj)
        {
            if (TiempoTranscurrido < LimiteTiempo)
            {
                TiempoTranscurrido += Time.deltaTime;
                MostrarTiempo(TiempoTranscurrido);
            }
            else
            {
                Debug.Log("Se agoto el Tiempo!!");
                // Running out of time only resets and stops the clock. If AcelerarAuto is still
                // true, Nivel2Reto1 then computes a speed of 0 and Nivel2Reto3 drops back to the
                // chosen starting speed.
                TiempoTranscurrido = 0;
                IniciarReloj = false;
            }
        }

        if (NombreReto=="Nivel2Reto2" && AcelerarAuto)
        {
            // Accumulates deceleration time up to TiempoLimiteDesaceleracion. Because the check is
            // <=, it can pass the limit by one frame, and then it stays fixed.
            if (TiempoDesaceleracion <= TiempoLimiteDesaceleracion)
            {
                TiempoDesaceleracion += Time.deltaTime;
            }
            else
            {
                Debug.Log("Desaceleracion completada");
            }
        }

        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3" || NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            // Distance is the car's x offset from PosicionInicialAuto, and {0:00} rounds it to two
            // whole digits: 7.6 shows 08 M. Format specifiers on the string arguments in this
            // method have no effect.
            DistanciaRecorridaAuto = PosicionActualAuto.position.x - PosicionInicialAuto;
            DistanciaRecorrida.text = string.Format("{0:00} {1:0}", DistanciaRecorridaAuto, "M");
        }

        if (NombreReto == "Reto1")
        {
            // Reto1 shows the chosen speed; Reto2 and Reto3 show the fixed speeds that
            // RespuestaReto assigns.
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", VariableSeleccionada, "M/S");
        }
        if (NombreReto == "Reto2")
        {
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", 40, "M/S");
        }
        if (NombreReto == "Reto3")
        {
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", 55, "M/S");
        }

        // Uniform acceleration from rest at 0.5 per second: after 10 s on the clock the speed is
        // 0.5 × 10 = 5. The readout uses the same formula even when AcelerarAuto is false.
        if (NombreReto == "Nivel2Reto1")
        {
            if (AcelerarAuto)
            {
                ControlVariablesAuto.VelocidadConstante = 0.5f * TiempoTranscurrido;
            }
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", 0.5f * TiempoTranscurrido, "M/S");
            MostrarAceleracion.text = string.Format("{0:00000000}", "0.5 M/S2");
        }

        if (NombreReto == "Nivel2Reto2")
        {
            // Speed is 60 plus the chosen acceleration times the elapsed deceleration time. With a
            // chosen value of -5 it is 60 - 20 = 40 after 4 s and reaches 0 at 12 s.
            if (AcelerarAuto)
            {
                ControlVariablesAuto.VelocidadConstante = 60 + VariableSeleccionada * TiempoDesaceleracion;
                MostrarAceleracion.text = string.Format("{0:0000} {1:000}", VariableSeleccionada.ToString(), "M/S2");
            }

            // Until Autollego starts the deceleration, the acceleration readout stays at 0.
            if (!AcelerarAuto)
            {
                MostrarAceleracion.text = string.Format("{0:00000000}", "0 M/S2");
            }

            MostrarVelocidad.text = string.Format("{0:00} {1:000}", ControlVariablesAuto.VelocidadConstante, "M/S");
        }

        if (NombreReto=="Nivel2Reto3")
        {
            // Starts from the chosen speed and adds 0.3 for each second on the clock: a choice of
            // 20 with 10 s elapsed gives 23.
            if (AcelerarAuto)
            {
                ControlVariablesAuto.VelocidadConstante = VariableSeleccionada +0.3f*TiempoTranscurrido;
            }
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", ControlVariablesAuto.VelocidadConstante, "M/S");
            MostrarAceleracion.text = string.Format("{0:00000000}", "0.3 M/S2");
        }

        // Shows the patrol speed and turns the answer into a displayed decimal whose integer part
        // is the literal 0. For example, 0.3 × 10 = 3 prints 0.3 RAD/S.
        if (NombreReto=="Nivel3")
        {
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", VelocidadLinealPatrulla.Velocidad, "M/S");
            MostrarAceleracion.text = string.Format("{0:0}.{1:0} {2:00000}", "0",(VariableSeleccionada*10), "RAD/S");
        }

        if (NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3")
        {
            // Here the answer is divided by 5 instead, so 15 / 5 = 3 prints 0.3 RAD/S.
            MostrarVelocidad.text = string.Format("{0:00} {1:000}", VelocidadLinealPatrulla.Velocidad, "M/S");
            MostrarAceleracion.text = string.Format("{0:0}.{1:0} {2:00000}", "0", (VariableSeleccionada/5), "RAD/S");
        }

        // Lives and points of the current level are redrawn every frame from the cached fields.
        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3")
        {
            MostrarVidas.text = string.Format("{0:0} {1:00000}", VidasNivel1, "Vidas");
            MostrarPuntos.text = string.Format("{0:00} {1:000000}", PuntosNivel1, "Puntos");
        }
        if (NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            MostrarVidas.text = string.Format("{0:0} {1:00000}", VidasNivel2, "Vidas");
            MostrarPuntos.text = string.Format("{0:00} {1:000000}", PuntosNivel2, "Puntos");
        }
        if (NombreReto == "Nivel3" || NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3")
        {
            MostrarVidas.text = string.Format("{0:0} {1:00000}", VidasNivel3, "Vidas");
            MostrarPuntos.text = string.Format("{0:00} {1:000000}", PuntosNivel3, "Puntos");
        }

        // Escape toggles pause and the pause image. Pausing also mutes all audio through
        // AudioListener.volume.
        if (Input.GetKeyDown("escape"))
        {
            if (Pausa)
            {
                QuitarPausa();
                ImagenPausa.SetActive(false);
            }
            else
            {
                PonerPausa();
                ImagenPausa.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Freezes scaled time, which stops Update's clock and holds back any pending Invoke, and mutes
    /// audio globally; QuitarPausa restores both.
    /// </summary>
    private void PonerPausa()
    {
        Time.timeScale = 0f;
        Pausa = true;
        AudioListener.volume = 0f;
    }

    private void QuitarPausa()
    {
        Time.timeScale = 1f;
        Pausa = false;
        AudioListener.volume = 1f;
    }

    /// <summary>
    /// Shows whole minutes and seconds shifted up by one second: 74.3 becomes 75.3 and is shown as
    /// 01:15.
    /// </summary>
    private void MostrarTiempo(float TiempoMostrar)
    {
        TiempoMostrar += 1;

        float Minutos = Mathf.FloorToInt(TiempoMostrar / 60);
        float Segundos = Mathf.FloorToInt(TiempoMostrar % 60);

        RelojUI.text = string.Format("{0:00}:{1:00}", Minutos, Segundos);
    }

    /// <summary>
    /// Stores the answer and sets up the simulation for the current challenge; Nivel2Reto3 starts
    /// from the chosen speed.
    /// </summary>
    public void RespuestaReto(float Respuesta)
    {
        // Kept for Update's formulas and for the RespuestaCorrecta comparison in Autollego.
        VariableSeleccionada = Respuesta;
        if (NombreReto == "Reto1")
        {
            ControlVariablesAuto.VelocidadConstante = Respuesta;
        }
        // Reto2 keeps a fixed speed of 40 and uses the answer to place PosicionEscuela instead.
        if (NombreReto == "Reto2")
        {
            ControlVariablesAuto.VelocidadConstante = 40;
            PosicionarEscuela(VariableSeleccionada);
        }
        if (NombreReto == "Reto3")
        {
            ControlVariablesAuto.VelocidadConstante = 55;
        }
        // The speed comes from Update's 0.5 × clock formula once AcelerarAuto is set.
        if (NombreReto == "Nivel2Reto1")
        {
            AcelerarAuto = true;
            PosicionarEscuela(VariableSeleccionada);
        }
        // The car holds 60 until Autollego starts the deceleration. The limit is the time needed
        // to reach 0, for example -60 / -5 = 12 s.
        if (NombreReto == "Nivel2Reto2")
        {
            AcelerarAuto = false;
            ControlVariablesAuto.VelocidadConstante = 60;
            TiempoLimiteDesaceleracion = -60 / Respuesta;
        }
        if (NombreReto == "Nivel2Reto3")
        {
            AcelerarAuto = true;
            ControlVariablesAuto.VelocidadConstante = Respuesta;
        }
        // Sets the patrol speed, scaling the answer by 50 for Nivel3 (0.3 gives 15), and lifts the
        // pause applied in Start.
        if (NombreReto=="Nivel3")
        {
            RotarCamara = true;
            VelocidadLinealPatrulla.Velocidad = Respuesta * 50;
            QuitarPausa();
        }
        if (NombreReto=="Nivel3Reto2" || NombreReto=="Nivel3Reto3")
        {
            RotarCamara = true;
            VelocidadLinealPatrulla.Velocidad = Respuesta;
            QuitarPausa();
        }
    }

    /// <summary>
    /// Passes on the value shifted down by 590, so an answer of 1000 places it at 410.
    /// </summary>
    public void PosicionarEscuela(float Posicion)
    {
        PosicionEscuela.PosicionarEscuela(Posicion-590);
    }
    /// <summary>
    /// True starts or resumes Update's clock; false stops it without resetting TiempoTranscurrido.
    /// </summary>
    public void IniciarReto(bool Estado)
    {
        IniciarReloj = Estado;
    }

    /// <summary>
    /// Ends a run by collision. It stops acceleration, frees the cursor in level 3 and brakes the
    /// car in levels 1 and 2, then shows the collision screen after RetrasoFinJuego seconds of
    /// scaled time.
    /// </summary>
    public void AutoColisiono()
    {
        AcelerarAuto = false;
        if (NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3" || NombreReto == "Nivel3")
        {
            DesbloquearCursor.LockCursor(false);
        }
        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3" || NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {            
            ControlVariablesAuto.VelocidadConstante = VelocidadFrenadoFinJuego;
        }

            // Invoke finds the method by its name, so this string must follow any rename of
            // PerdioRetoColisiono. The delay does not run while the game is paused.
            Invoke("PerdioRetoColisiono", RetrasoFinJuego);
    }
    /// <summary>
    /// Decides the outcome on arrival. Only an answer exactly equal to RespuestaCorrecta schedules
    /// GanoReto; any other answer schedules PerdioRetoRespuestaIncorrecta, and both wait
    /// RetrasoFinJuego.
    /// </summary>
    public void Autollego()
    {
        if (NombreReto=="Nivel2Reto1" || NombreReto=="Nivel2Reto3")
        {
            AcelerarAuto = false;
        }
        // Nivel2Reto2 starts decelerating only on arrival. It waits the deceleration time plus 3 s
        // before the end screen, for example 12 + 3 = 15 s.
        if (NombreReto == "Nivel2Reto2")
        {
            AcelerarAuto = true;
            RetrasoFinJuego = TiempoLimiteDesaceleracion + 3;
        }
        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3" || NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            // In Nivel2Reto2 the braking speed set below is replaced on the next frame by Update's
            // deceleration formula, because AcelerarAuto is now true.
            if (VariableSeleccionada != RespuestaCorrecta)
            {
                ControlVariablesAuto.VelocidadConstante = VelocidadFrenadoFinJuego;
                Invoke("PerdioRetoRespuestaIncorrecta", RetrasoFinJuego);
            }
            else
            {
                ControlVariablesAuto.VelocidadConstante = VelocidadFrenadoFinJuego;
                Invoke("GanoReto", RetrasoFinJuego);
            }
        }
        // Level 3 has no braking step; it frees the cursor and schedules the result directly.
        if (NombreReto=="Nivel3" || NombreReto=="Nivel3Reto2" || NombreReto=="Nivel3Reto3")
        {
            DesbloquearCursor.LockCursor(false);
            if (VariableSeleccionada != RespuestaCorrecta)
            {            
                Invoke("PerdioRetoRespuestaIncorrecta", RetrasoFinJuego);
            }
            else
            {
                Invoke("GanoReto", RetrasoFinJuego);
            }
        }
    }
    /// <summary>
    /// Shows the collision end screen while paused. Lives are checked before they are spent: with 1
    /// left the player may retry and 0 is stored, while with 0 the no-lives notice and level menu
    /// button appear and nothing is stored.
    /// </summary>
    public void PerdioRetoColisiono()
    {
        PonerPausa();
        PanelFinReto.SetActive(true);
        AvisoPerdioRetoColision.SetActive(true);

        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3")
        {
            if (VidasNivel1 <= 0)
            {
                AvisoSinVidas.SetActive(true);
                BotonMenuNiveles.SetActive(true);
            }
            if (VidasNivel1 > 0)
            {
                BotonReintentarReto.SetActive(true);
                // Stores the reduced count, then reads it back so that the HUD shows what Alumno
                // returns.
                Alumno.VidasInicialesGuardadasNivel1(VidasNivel1 - 1, true);
                VidasNivel1 = Alumno.VidasInicialesGuardadasNivel1(0, false);
            }
        }

        if (NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            if (VidasNivel2 <= 0)
            {
                AvisoSinVidas.SetActive(true);
                BotonMenuNiveles.SetActive(true);
            }
            if (VidasNivel2 > 0)
            {
                BotonReintentarReto.SetActive(true);
                Alumno.VidasInicialesGuardadasNivel2(VidasNivel2 - 1, true);
                VidasNivel2 = Alumno.VidasInicialesGuardadasNivel2(0, false);
            }
        }

        if (NombreReto == "Nivel3" || NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3")
        {
            if (VidasNivel3 <= 0)
            {
                AvisoSinVidas.SetActive(true);
                BotonMenuNiveles.SetActive(true);
            }
            if (VidasNivel3 > 0)
            {
                BotonReintentarReto.SetActive(true);
                Alumno.VidasInicialesGuardadasNivel3(VidasNivel3 - 1, true);
                VidasNivel3 = Alumno.VidasInicialesGuardadasNivel3(0, false);
            }
        }
    }
    /// <summary>
    /// Uses the same lives handling as PerdioRetoColisiono, shown behind the wrong-answer notice.
    /// </summary>
    public void PerdioRetoRespuestaIncorrecta()
    {
        PonerPausa();
        PanelFinReto.SetActive(true);
        AvisoPerdioRetoRespuesta.SetActive(true);

        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3")
        {
            if (VidasNivel1 <= 0)
            {
                AvisoSinVidas.SetActive(true);
                BotonMenuNiveles.SetActive(true);
            }
            if (VidasNivel1 > 0)
            {
                BotonReintentarReto.SetActive(true);
                Alumno.VidasInicialesGuardadasNivel1(VidasNivel1 - 1, true);
                VidasNivel1 = Alumno.VidasInicialesGuardadasNivel1(0, false);
            }
        }

        if (NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            if (VidasNivel2 <= 0)
            {
                AvisoSinVidas.SetActive(true);
                BotonMenuNiveles.SetActive(true);
            }
            if (VidasNivel2 > 0)
            {
                BotonReintentarReto.SetActive(true);
                Alumno.VidasInicialesGuardadasNivel2(VidasNivel2 - 1, true);
                VidasNivel2 = Alumno.VidasInicialesGuardadasNivel2(0, false);
            }
        }

        if (NombreReto == "Nivel3" || NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3")
        {
            if (VidasNivel3 <= 0)
            {
                AvisoSinVidas.SetActive(true);
                BotonMenuNiveles.SetActive(true);
            }
            if (VidasNivel3 > 0)
            {
                BotonReintentarReto.SetActive(true);
                Alumno.VidasInicialesGuardadasNivel3(VidasNivel3 - 1, true);
                VidasNivel3 = Alumno.VidasInicialesGuardadasNivel3(0, false);
            }
        }
    }

    /// <summary>
    /// Win screen. It saves the current lives unchanged and the level's points plus 10, so 20
    /// becomes 30. The cached points fields are not updated, so the HUD keeps the old count while
    /// this scene stays loaded.
    /// </summary>
    public void GanoReto()
    {
        PonerPausa();
        if (NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3" || NombreReto == "Nivel3")
        {
            DesbloquearCursor.LockCursor(false);
        }
        PanelFinReto.SetActive(true);
        AvisoGanarReto.SetActive(true);
        BotonSiguienteReto.SetActive(true);

        if (NombreReto == "Reto1" || NombreReto == "Reto2" || NombreReto == "Reto3")
        {
            Alumno.VidasInicialesGuardadasNivel1(VidasNivel1, true);
            Alumno.PuntosGuardadosNivel1(PuntosNivel1 + 10, true);
        }
        if (NombreReto == "Nivel2Reto1" || NombreReto == "Nivel2Reto2" || NombreReto == "Nivel2Reto3")
        {
            Alumno.VidasInicialesGuardadasNivel2(VidasNivel2, true);
            Alumno.PuntosGuardadosNivel2(PuntosNivel2 + 10, true);
        }
        if (NombreReto == "Nivel3" || NombreReto == "Nivel3Reto2" || NombreReto == "Nivel3Reto3")
        {
            Alumno.VidasInicialesGuardadasNivel3(VidasNivel3, true);
            Alumno.PuntosGuardadosNivel3(PuntosNivel3 + 10, true);
        }
    }
}
