/*
 * Holds references to the main menu's buttons and panels and offers one button handler, which asks
 * the shared Manager to switch into the in-game state.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public static MainMenu instance;

    
    public Button btnHudExit;
    public Button btn1;

    public GameObject mainMenuPanel;
    public GameObject prediccionesMenuPanel;
    public GameObject informacionMenuPanel;

    public GameObject avisoPanel1;
    public GameObject avisoPanel2;
    

    public Image splashScreenimage;
    

    public void Awake()
    {
        instance = this;
    }

    public void btnPredicconesMenu()
    {
        // Manager.sharedInstance must already be set by the Manager's Awake.
        Manager.sharedInstance.EnJuego();
        
    }

}
