using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only empty lifecycle methods.
/// </summary>
public class Puntos : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
