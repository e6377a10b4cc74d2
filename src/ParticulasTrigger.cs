/*
 * Spawns the particle prefab at this object's position once from Awake and again whenever
 * OnTriggerEnter2D runs; DestruirGlobos removes the object.
 */
using UnityEngine;

public class ParticulasTrigger : MonoBehaviour
{

    public static ParticulasTrigger instance;
    public GameObject efectoParticula;


    public void Awake()
    {
        instance = this;
        OnTriggerEnter2D();
    }

    public void OnTriggerEnter2D()
    {
        Instantiate(efectoParticula, transform.position, Quaternion.identity);
    }

    public void DestruirGlobos()
    {
        Destroy(gameObject);
    }
}
