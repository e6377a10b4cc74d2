/*
 * Shows at most one image from the array at a time. Start hides all of them, and BotonAtras hides
 * them all again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PruebaRandomCanvas3 : MonoBehaviour
{
    public int imagen;
    public GameObject[] imagenes;



    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < imagenes.Length; i++)
        {
            imagenes[i].SetActive(false);
        }

    }

    public void BotonRandom()
    {
        // The integer Random.Range excludes its upper bound, so with 4 images the pick is 0 to 3.
        // The loop then shows that one image and hides every other.
        imagen = Random.Range(0, imagenes.Length);              
                for (int i = 0; i < imagenes.Length; i++)
                {
                    if (i == imagen )
                    {
                        imagenes[i].SetActive(true);

                    }

                else
                    {
                        imagenes[i].SetActive(false);

                    }
                }

        
        
    }

    public void BotonAtras()
    {
        for (int i = 0; i < imagenes.Length; i++)
        {
            imagenes[i].SetActive(false);

        }

    }
}
