/*
 * Shows one random image while a collider stays inside this trigger and hides it on exit.
 */
using UnityEngine;

public class RandonCanvas : MonoBehaviour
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

    private void OnTriggerEnter(Collider col)
    {
      // The float Random.Range result is truncated by the cast, so 2.7 picks index 2;
      // OnTriggerExit hides that same stored index.
      image = UnityEngine.Random.Range(0, tam); 
                imagenes[ (int) image].SetActive(true);
    }
    private void OnTriggerExit(Collider col)
    {
     
                imagenes[(int)image].SetActive(false);
        

    }



}
