using UnityEngine;

public class RandonCanvas2 : MonoBehaviour
{


    public float tam;
    public float image;


    public GameObject[] imagenes;
    // Start is called before the first frame update
    void Start()
    {

        for (int i = 0; i < tam; i++)
            imagenes[i].SetActive(false);
    }

    public void BotonRandon()
    {
        // The result is a float truncated to an index, so it stays within range only while tam is
        // at most imagenes.Length minus a fraction.
        image = UnityEngine.Random.Range(0, tam); 
                imagenes[ (int) image].SetActive(true);
    }
    public void BotonAtras()
    {
     
                // Hides every image, as Start does, so earlier picks do not stay visible.
                for (int i = 0; i < tam; i++)
                    imagenes[i].SetActive(false);
        

    }



}
