/*
 * Destroys its own game object as soon as any collision begins.
 */
using UnityEngine;

public class DestructorParticulas : MonoBehaviour
{
    public void OnCollisionEnter()
    {
        Destroy(gameObject);
    }
}
