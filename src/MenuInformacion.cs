/*
 * Shows the information screen when it starts, turning on the HUD home and exit buttons, hiding
 * the main menu and predictions panels and showing its own panel.
 */
using UnityEngine;

public class MenuInformacion : MonoBehaviour
{
    public static MenuInformacion instance;


    public GameObject btnHudHome;
    public GameObject btnHudExit;

    public GameObject mainMenuPanel;
    public GameObject prediccionesMenuPanel;
    public GameObject menuInformacionPanel;


    
    public void Awake()
    {
        instance = this;
    }


    // Start is called before the first frame update
    void Start()
    {
        btnHudExit.SetActive(true);
        btnHudHome.SetActive(true);

        mainMenuPanel.SetActive(false);
        prediccionesMenuPanel.SetActive(false);
        menuInformacionPanel.SetActive(true);


    }

   public void ImgPost1()
    {

    }

   

    
}
