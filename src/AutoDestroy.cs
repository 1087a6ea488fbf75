/*
 * Destroys its game object DestroyTime seconds after Start, two by default.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
    public float DestroyTime = 2f;
    void Start()
    {
        Destroy(gameObject, DestroyTime);
    }
}
