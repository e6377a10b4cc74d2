using UnityEngine;

public class PruebaRandom : MonoBehaviour
{
    public GameObject[] imgPost;
    public float tiempoMin = 2f;
    public float tiempoMax = 4f;
    // Start is called before the first frame update
    void Start()
    {
        GeneradorPost();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GeneradorPost()
    {
        // Spawns one random prefab at this object's position; the array must not be empty.
        Instantiate(imgPost[Random.Range(0, imgPost.Length)], transform.position, Quaternion.identity);
    }

    

}
