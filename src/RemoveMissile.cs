/*
 * Destroys any object tagged Missile that enters this 2D trigger.
 */
using UnityEngine;

public class RemoveMissile : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Missile"))
        {
            Destroy(other.gameObject);
        }
    }
}
