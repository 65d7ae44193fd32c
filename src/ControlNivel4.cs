/*
 * Runs the level 4 challenges Nivel4, Nivel4Reto2 and Nivel4Reto3. The scene starts paused with
 * the player camera hidden; RespuestaReto stores the answer, shows the camera and unpauses, and
 * IniciarReto then starts a countdown from LimiteTiempo. Once ItemsRestantes is 0, an
 * IniciarSimulacion method settles the result by comparing the answer with RespuestaCorrecta. If
 * the countdown reaches 0 first, PerdioRetoTiempo ends the run instead. Each end screen pauses the
 * game and hides the camera, and lives or points are updated through Alumno where they apply.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlNivel4 : MonoBehaviour
{
    public Usuarios Alumno;
    public string NombreReto;

    /// <summary>
    /// Holds the remaining seconds. Update subtracts from it directly, so it no longer holds the
    /// original limit once the countdown runs.
    /// </summary>
    public float LimiteTiempo = 30f;
    /// <summary>
    /// Delay before the end screen once a simulation settles; Invoke counts it in scaled time.
    /// </summary>
    public float TiempoRetrasoFin;
    private bool IniciarReloj;
    /// <summary>
    /// Must be 0 for any IniciarSimulacion method to decide the result; this class only reads it.
    /// </summary>
    public int ItemsRestantes = 4;
    public Text RelojUI;

    public Text PesoObjeto;
    private float PesoObjetoFisica;
    public Text FuerzaReaccion;
    private float FuerzaReaccionFisica;
    public Text Aceleracion;
    private float AceleracionFisica;
    private float VariableSeleccionada;
    /// <summary>
    /// Compared with the stored answer by exact float equality.
    /// </summary>
    public float RespuestaCorrecta;

    private int VidasNivel4;
    private int PuntosNivel4;

    public Text MostrarVidas;
    public Text MostrarPuntos;

    private bool Pausa;
    public GameObject ImagenPausa;

    public GameObject PanelFinReto;
    public GameObject AvisoSinVidas;
    public GameObject AvisoGanarReto;
    public GameObject AvisoPerdioRetoTiempo;
    public GameObject AvisoPerdioRetoRespuesta;
    public GameObject BotonReintentarReto;
    public GameObject BotonSiguienteReto;
    public GameObject BotonMenuNiveles;
    public GameObject CamaraJugador;

    public bool GravedadPizarraReto1;
    void Start()
    {
        // The clock is off, the camera hidden and the game paused until an answer arrives. Lives
        // and points are read once, here.
        IniciarReloj = false;
        CamaraJugador.SetActive(false);

        VidasNivel4 = Alumno.VidasInicialesGuardadasNivel4(0, false);
        PuntosNivel4 = Alumno.PuntosGuardadosNivel4(0, false);

        PonerPausa();

        PanelFinReto.SetActive(false);
        AvisoSinVidas.SetActive(false);
        AvisoGanarReto.SetActive(false);
        AvisoPerdioRetoTiempo.SetActive(false);
        AvisoPerdioRetoRespuesta.SetActive(false);
        BotonReintentarReto.SetActive(false);
        BotonSiguienteReto.SetActive(false);
        BotonMenuNiveles.SetActive(false);
    }

    void Update()
    {
        if (IniciarReloj)
        {
            // Counts down. At or below 0 the clock stops and the time-out loss runs once, because
            // IniciarReloj is cleared first.
            if (LimiteTiempo > 0)
            {
                LimiteTiempo -= Time.deltaTime;
                MostrarTiempo(LimiteTiempo);
            }
            else
            {
                Debug.Log("Se agoto el Tiempo!!");
                IniciarReloj = false;
                PerdioRetoTiempo();
            }
        }

        // Escape toggles pause. While paused Time.deltaTime is 0, so the countdown stops as well.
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

        // Lives and points are redrawn every frame from the cached fields.
        MostrarVidas.text = string.Format("{0:0} {1:00000}", VidasNivel4, "Vidas");
        MostrarPuntos.text = string.Format("{0:00} {1:000000}", PuntosNivel4, "Puntos");

        // Each challenge shows a fixed mass and acceleration. The force field shows the answer's
        // ToString() unchanged, so 150 prints 150 N, because format specifiers do not apply to
        // strings.
        if (NombreReto=="Nivel4")
        {
            PesoObjeto.text = string.Format("{0:00} {1:00}", "12", "kg");
            FuerzaReaccion.text = string.Format("{0:00000} {1:0}", VariableSeleccionada.ToString(), "N");
            Aceleracion.text = string.Format("{0:000} {1:0000}", "9.8", "M/S2");
        }
        if (NombreReto == "Nivel4Reto2")
        {
            PesoObjeto.text = string.Format("{0:00} {1:00}", "25", "kg");
            FuerzaReaccion.text = string.Format("{0:00000} {1:0}", VariableSeleccionada.ToString(), "N");
            Aceleracion.text = string.Format("{0:000} {1:0000}", "2", "M/S2");
        }
        if (NombreReto == "Nivel4Reto3")
        {
            PesoObjeto.text = string.Format("{0:00} {1:00}", "80", "kg");
            FuerzaReaccion.text = string.Format("{0:00000} {1:0}", VariableSeleccionada.ToString(), "N");
            Aceleracion.text = string.Format("{0:000} {1:0000}", "1.5", "M/S2");
        }
    }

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
    /// Adds one second before splitting, so 0.4 s left shows 00:01 and 29.5 s shows 00:30.
    /// </summary>
    private void MostrarTiempo(float TiempoMostrar)
    {
        TiempoMostrar += 1;

        float Minutos = Mathf.FloorToInt(TiempoMostrar / 60);
        float Segundos = Mathf.FloorToInt(TiempoMostrar % 60);

        RelojUI.text = string.Format("{0:00}:{1:00}", Minutos, Segundos);
    }

    /// <summary>
    /// Stores the answer for the settling step, shows the player camera and lifts the pause set in
    /// Start.
    /// </summary>
    public void RespuestaReto(float Respuesta)
    {
        VariableSeleccionada = Respuesta;
        CamaraJugador.SetActive(true);
        QuitarPausa();
    }

    /// <summary>
    /// True starts or resumes the countdown; false freezes it at the remaining time.
    /// </summary>
    public void IniciarReto(bool Estado)
    {
        IniciarReloj = Estado;
    }

    /// <summary>
    /// The simulations resolve once ItemsRestantes reaches zero while the clock runs, and stop the
    /// clock, so the result is decided once and the time can no longer run out.
    /// The whiteboard version also sets GravedadPizarraReto1, true only for a wrong answer.
    /// </summary>
    public void IniciarSimulacionPizarra()
    {
        if (ItemsRestantes == 0 && IniciarReloj)
        {
            IniciarReloj = false;
            if (VariableSeleccionada==RespuestaCorrecta)
            {
                GravedadPizarraReto1 = false;
                Invoke("GanoReto", TiempoRetrasoFin);
            }
            if (VariableSeleccionada != RespuestaCorrecta)
            {
                GravedadPizarraReto1 = true;
                Invoke("PerdioRetoRespuestaIncorrecta", TiempoRetrasoFin);
            }
        }
    }
    /// <summary>
    /// Uses the same settling rule as IniciarSimulacionPizarra but leaves GravedadPizarraReto1
    /// untouched.
    /// </summary>
    public void IniciarSimulacionEscritorio()
    {
        if (ItemsRestantes == 0 && IniciarReloj)
        {
            IniciarReloj = false;
            if (VariableSeleccionada == RespuestaCorrecta)
            {
                Invoke("GanoReto", TiempoRetrasoFin);
            }
            if (VariableSeleccionada != RespuestaCorrecta)
            {
                Invoke("PerdioRetoRespuestaIncorrecta", TiempoRetrasoFin);
            }
        }
    }
    /// <summary>
    /// Uses the same settling rule as IniciarSimulacionEscritorio.
    /// </summary>
    public void IniciarSimulacionLocker()
    {
        if (ItemsRestantes == 0 && IniciarReloj)
        {
            IniciarReloj = false;
            if (VariableSeleccionada == RespuestaCorrecta)
            {
                Invoke("GanoReto", TiempoRetrasoFin);
            }
            if (VariableSeleccionada != RespuestaCorrecta)
            {
                Invoke("PerdioRetoRespuestaIncorrecta", TiempoRetrasoFin);
            }
        }
    }

    /// <summary>
    /// Time-out loss. With lives above 0, one is spent, the reduced count is re-read and retry is
    /// offered; at 0 only the no-lives notice and level menu appear, and nothing is stored.
    /// </summary>
    public void PerdioRetoTiempo()
    {
        PonerPausa();
        CamaraJugador.SetActive(false);
        PanelFinReto.SetActive(true);
        AvisoPerdioRetoTiempo.SetActive(true);

        if (VidasNivel4 <= 0)
        {
            AvisoSinVidas.SetActive(true);
            BotonMenuNiveles.SetActive(true);
        }
        if (VidasNivel4 > 0)
        {
            BotonReintentarReto.SetActive(true);
            Alumno.VidasInicialesGuardadasNivel4(VidasNivel4 - 1, true);
            VidasNivel4 = Alumno.VidasInicialesGuardadasNivel4(0, false);
        }
    }

    /// <summary>
    /// Uses the same lives handling as PerdioRetoTiempo, shown behind the wrong-answer notice.
    /// </summary>
    public void PerdioRetoRespuestaIncorrecta()
    {
        PonerPausa();
        CamaraJugador.SetActive(false);
        PanelFinReto.SetActive(true);
        AvisoPerdioRetoRespuesta.SetActive(true);

        if (VidasNivel4 <= 0)
        {
            AvisoSinVidas.SetActive(true);
            BotonMenuNiveles.SetActive(true);
        }
        if (VidasNivel4 > 0)
        {
            BotonReintentarReto.SetActive(true);
            Alumno.VidasInicialesGuardadasNivel4(VidasNivel4 - 1, true);
            VidasNivel4 = Alumno.VidasInicialesGuardadasNivel4(0, false);
        }
    }

    /// <summary>
    /// Saves the lives unchanged and the points plus 10. The cached PuntosNivel4 is not updated, so
    /// the HUD still shows the old score.
    /// </summary>
    public void GanoReto()
    {
        PonerPausa();
        CamaraJugador.SetActive(false);
        PanelFinReto.SetActive(true);
        AvisoGanarReto.SetActive(true);
        BotonSiguienteReto.SetActive(true);

        Alumno.VidasInicialesGuardadasNivel4(VidasNivel4, true);
        Alumno.PuntosGuardadosNivel4(PuntosNivel4 + 10, true);
    }
}
