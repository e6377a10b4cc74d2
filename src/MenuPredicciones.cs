/*
 * Runs the prediction screen: each press of the random button lights the candle and mirror images
 * and shows one randomly chosen text from textoArray while hiding the rest. Every pick feeds a
 * counter; the fifteenth pick has the shared Manager play the first notice, the thirtieth plays
 * the second, and after that no more notices come. The close buttons let Manager animate the
 * notices away, and the home button hides all texts and returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuPredicciones : MonoBehaviour
{

    public static MenuPredicciones instance;




    [Header("BOTONES HUD")]
    public GameObject btnHudExit;

    [Header("BOTON PREDICCION")]
    public Button btn1;

    [Header("CANVAS")]
    public Canvas splashScreeCanvas;

    [Header("CANVAS")]
    public Canvas mainMenuCanvas;

    [Header("CANVAS")]
    public Canvas hudCanvas;



    [Header("HijosHud")]
    public GameObject textoPredicciones;
    public GameObject panelHudPADRE;


    [Header("IMAGENES AVISOS")]
    public Image imgAviso1;
    public Image imgAviso2;

    [Header("IMAGENES VELAS")]
    public GameObject imgVelaOff;
    public GameObject imgVelaUno;
    public GameObject imgVelaDos;
    public GameObject imgLuzEspejo;

    [Header("BOTONES CERRAR AVISOS")]
    public Button btnCerrarAviso1;
    public Button btnCerrarAviso2;


    [Header("CONTADORES AVISOS")]
    public int vidaAvisos = 4;
    public int puntos;


    [Header("VARIABLES ARRAYS TEXTOS")]
    public int tamTextosPost;
    public int textosPost;
    public GameObject[] textoArray;



    public void Awake()
    {

        instance = this;

        // Before any pick, the unlit candle is shown and the mirror glow is hidden.
        imgVelaOff.SetActive(true);
        imgLuzEspejo.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {

        // The loop is bounded by tamTextosPost rather than textoArray.Length, so it hides only
        // that many entries.
        for (int i = 0; i < tamTextosPost; i++)
            {
                textoArray[i].SetActive(false);
            } 
    }

    public void PuntosContador()
    {
        puntos++;

        // Worked example: with vidaAvisos at 4, the 15th call resets puntos to 0 and drops
        // vidaAvisos to 3; the 30th call overall does the same for notice two and leaves
        // vidaAvisos at 2, where neither branch matches again.
        if (puntos == 15 && vidaAvisos == 4)
        {
           
            textoPredicciones.SetActive(false);
            imgVelaDos.SetActive(false);
            imgLuzEspejo.SetActive(false);
            Manager.sharedInstance.AvisoUnoAnim();
            puntos = 0;
            vidaAvisos = 3;
        }
        else if(puntos == 15 && vidaAvisos == 3)
        {
            
            textoPredicciones.SetActive(false);
            imgVelaDos.SetActive(false);
            imgLuzEspejo.SetActive(false);
            Manager.sharedInstance.AvisoDosAnim();
            puntos = 0;
            vidaAvisos = 2;
        }
    }


    

    public void BotonRandom()
    {

        imgVelaDos.SetActive(true);
        textoPredicciones.SetActive(true);
        imgLuzEspejo.SetActive(true);

            // Random.Range on ints excludes the upper bound, so with 5 texts the index is 0 to 4.
            textosPost = Random.Range(0, textoArray.Length);
            for (int i = 0; i < textoArray.Length; i++)
            {
                if (i == textosPost )
                {
                    // PuntosContador runs once per pick, before the chosen text is activated; on a
                    // notice pick it has just hidden textoPredicciones and the second candle.
                    PuntosContador();
                   
                    textoArray[i].SetActive(true);
                }

                else
                {
                    textoArray[i].SetActive(false);

                }

            }    
    }

    public void BotonAtras()
    {
        for (int i = 0; i < textoArray.Length; i++)
        {
            textoArray[i].SetActive(false);

        }
    }

    public void BtnCerrarAvisoIntro()
    {
        // Marks the game as started on the Manager before closing the intro notice and lighting
        // the first candle.
        Manager.sharedInstance.empezarJuego = true;
        Manager.sharedInstance.AvisoIntroAnimOff();
        imgVelaUno.SetActive(true);

    }

    public void BtnCerrarAvisoUno()
    {
        textoPredicciones.SetActive(false);
        Manager.sharedInstance.AvisoUnoAnimDesactivar();
        imgVelaDos.SetActive(true);

    }

    public void BtnCerrarAvisoDos()
    {
        textoPredicciones.SetActive(false);
        Manager.sharedInstance.AvisoDosAnimDesactivar();
        imgVelaDos.SetActive(true);

    }


    public void BtnHudMenuPHome()
    {
        // Hides every text before handing control back to the Manager's main menu state.
        for (int i = 0; i < textoArray.Length; i++)
        {
            textoArray[i].SetActive(false);

        }
        btnHudExit.SetActive(true);
        Manager.sharedInstance.MainMenu();

    }
}
