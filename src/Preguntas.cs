/*
 * Adds 10 points per correct answer; two answers reach 20 and show the first state, three reach 30
 * and swap it for the second.
 */
using UnityEngine;

public class Preguntas : MonoBehaviour
{
    public int score;

    public GameObject estadoFriki1;
    public GameObject estadoFriki2;
    

    // Start is called before the first frame update
    void Start()
    {
        estadoFriki1.SetActive(false);
        estadoFriki2.SetActive(false);
    }

    public void Correcta()
    {
        score += 10;

        // Exact comparisons, so past 30 nothing changes.
        if( score == 20)
        {
            estadoFriki1.SetActive(true);
        }
        else if( score == 30)
        {
            estadoFriki2.SetActive(true);
            estadoFriki1.SetActive(false);
        }
    }

}
