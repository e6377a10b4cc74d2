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
     
                // Hides only the most recent pick; earlier picks stay visible.
                imagenes[(int)image].SetActive(false);
        

    }



}
