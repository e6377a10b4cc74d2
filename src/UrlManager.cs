using UnityEngine;

public class UrlManager : MonoBehaviour
{

    public string urlVersionCompletaLibroHechizos;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void BotonDescargarVersionC()
    {
        // Opens the link set in the Inspector with the platform's default handler.
        Application.OpenURL(urlVersionCompletaLibroHechizos);
    }

  
}
