/*
 * Destroys its own GameObject one second after it starts.
 */
using UnityEngine;

public class DestroyExplosion : MonoBehaviour
{
    void Start()
    {
        Invoke("Des", 1);
    }
    public void Des()
    {
        Destroy(gameObject);
    }
}
