/*
 * Runs the app's screen flow as a small state machine of splash screen, main menu, in-game view
 * and quit. The first Manager to wake becomes the shared instance that other scripts call and
 * survives scene loads; any later copy destroys itself. Start enters the splash state, whose
 * coroutine moves to the main menu after 4.1 seconds; menu scripts then call EnJuego, MainMenu,
 * BackToMainMenu or ExitApp, which all go through ChangeAppState to switch canvases and panels.
 * Each of the three notice panels pairs an animator flag with a coroutine that hides the panel six
 * seconds after the flag is cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public enum AppState
{
    splashScreenApp,
    mainMenu,
    enJuego,
    salirApp
}

public class Manager : MonoBehaviour
{
    /// <summary>
    /// Written at the end of ChangeAppState, after the branch for the new state has run.
    /// </summary>
    public AppState currentAppState;





    public static Manager sharedInstance;


    [Header("CANVAS")]
    public Canvas splashScreeCanvas;

    [Header("CANVAS")]
    public Canvas mainMenuCanvas;

    [Header("CANVAS")]
    public Canvas hudCanvas;


    [Header("PANELES")]
    public GameObject splashScreenPanel;

    [Header("PANELES")]
    public GameObject mainMenuPanel;

    [Header("PANELES")]
    public GameObject enPrediccionPanel;

    [Header("PANELES")]
    public GameObject panelHudPADRE;

    [Header("PANELES")]
    public GameObject avisoIntro;

    [Header("PANELES")]
    public GameObject aviso1Panel;

    [Header("PANELES")]
    public GameObject aviso2Panel;



    [Header("ImagenesAvisos")]
    public Image splashScreenimage;


    [Header("Animaciones")]
    public Animator animAvisoIntroController;
    public Animator animAvisoUno;
    public Animator animAvisoDos;

    [Header("EmpezarJuego")]
    public bool empezarJuego;


    private void Awake()
    {
         // The notice panels start hidden, and the splash image is set to full alpha at once so
         // the fade started in the splash state begins from opaque.
         avisoIntro.SetActive(false);
         aviso1Panel.SetActive(false);
         aviso2Panel.SetActive(false);

        CrearSingleton();
        splashScreenimage.CrossFadeAlpha(1, 0, true);
    }


    private void CrearSingleton()
    {
        // A second Manager destroys its own object, so sharedInstance keeps pointing at the first
        // one, which DontDestroyOnLoad keeps alive across scene loads.
        if (sharedInstance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            sharedInstance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
    
    // Start is called before the first frame update
    public void Start()
    {
        StartApp();
    }


    public void StartApp()
    {
        ChangeAppState(AppState.splashScreenApp);
        
    }


    public void MainMenu()
    {
        ChangeAppState(AppState.mainMenu);
    }

    public void EnJuego()
    {
        ChangeAppState(AppState.enJuego);
       
    }

    public void AvisoIntroAnim()
    {
        // Unity's object test skips the animator flag when the intro panel reference is missing or
        // destroyed.
        if(avisoIntro)
        animAvisoIntroController.SetBool("IntroOn", true);

    }

    public void AvisoIntroAnimOff()
    {
        animAvisoIntroController.SetBool("IntroOn", false);
        // The panel is hidden by the coroutine six seconds later rather than here, so it stays
        // active while the animator reacts to IntroOn turning false.
        StartCoroutine(EsperaDesactivarIntro());
    }

    IEnumerator EsperaDesactivarIntro()
    {
        yield return new WaitForSeconds(6f);
        avisoIntro.SetActive(false);
        yield return null;
    }

    public void AvisoUnoAnim()
    {
        aviso1Panel.SetActive(true);
        animAvisoUno.SetBool("AnimAviso1", true);
    }

    public void AvisoUnoAnimDesactivar()
    {
        // Same delayed hiding as the intro notice: the flag drops now and the panel is deactivated
        // six seconds later.
        animAvisoUno.SetBool("AnimAviso1", false);
        StartCoroutine(EsperaDesactivarAvisoUno());
    }
    IEnumerator EsperaDesactivarAvisoUno()
    {
        yield return new WaitForSeconds(6f);
        aviso1Panel.SetActive(false);
        yield return null;
    }

    public void AvisoDosAnim()
    {
        aviso2Panel.SetActive(true);
        animAvisoDos.SetBool("AnimAviso2", true);
    }

    public void AvisoDosAnimDesactivar()
    {
        animAvisoDos.SetBool("AnimAviso2", false);
        StartCoroutine(EsperaDesactivarAvisoDos());
    }
    IEnumerator EsperaDesactivarAvisoDos()
    {
        yield return new WaitForSeconds(6f);
        aviso2Panel.SetActive(false);
        yield return null;
    }

    public void ExitApp()
    { 
        ChangeAppState(AppState.salirApp);
    }

    public void BackToMainMenu()
    {
        ChangeAppState(AppState.mainMenu);

    }

    public void BtnMusica()
    {
        
    }
    

    private void ChangeAppState(AppState newAppState)
    {
        

        if(newAppState == AppState.splashScreenApp)
        {
            splashScreeCanvas.enabled = true;
            splashScreenPanel.SetActive(true);
            // The fade runs for 10 seconds, but ApagarSplashScreen disables the splash canvas
            // after 4.1 seconds, before the fade completes.
            splashScreenimage.CrossFadeAlpha(0, 10, false);


            StartCoroutine(ApagarSplashScreen());


        }
        else if (newAppState == AppState.mainMenu)
        {
            empezarJuego = false;
            mainMenuCanvas.enabled = true;
            mainMenuPanel.SetActive(true);

            hudCanvas.enabled = false;
            panelHudPADRE.SetActive(false);

            avisoIntro.SetActive(false);
            aviso1Panel.SetActive(false);
            aviso2Panel.SetActive(false);

        }
        else if (newAppState == AppState.enJuego)
        {
            // Entering the game shows the HUD, the prediction panel and the intro notice with its
            // animation, and turns off the main menu canvas and the other two notices.
            empezarJuego = false;

            hudCanvas.enabled = true;
            panelHudPADRE.SetActive(true);
            enPrediccionPanel.SetActive(true);

            avisoIntro.SetActive(true);
            AvisoIntroAnim();

            mainMenuCanvas.enabled = false;

            aviso1Panel.SetActive(false);
            aviso2Panel.SetActive(false);

        }
        else if (newAppState == AppState.salirApp)
        {
            Application.Quit();
        }

        currentAppState = newAppState;
    }

    IEnumerator ApagarSplashScreen()
    {
        // After 4.1 seconds the splash canvas is switched off and MainMenu runs, so
        // currentAppState ends up as mainMenu.
        yield return new WaitForSeconds(4.1f);
        empezarJuego = false;
        splashScreeCanvas.enabled = false;
        this.MainMenu();
    }

}
