/*
 * Trigger zone that returns bullets entering it to the shared BulletPooling, using tags RBullet,
 * MBullet and DBullet. Objects with other tags are ignored.
 */
using UnityEngine;

public class RemoveBullet : MonoBehaviour
{
    private BulletPooling bulletpooling;
    private void Start()
    {
        // The pool is looked up once in Start, so a BulletPooling must already exist in the scene.
        bulletpooling = (BulletPooling)FindObjectOfType(typeof(BulletPooling));
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("RBullet"))
        {
            bulletpooling.DestroyRegulerBulletToPooled(other.gameObject);
        }
        else if (other.CompareTag("MBullet"))
        {
            bulletpooling.DestroyMachineGunBulletToPooled(other.gameObject);
        }
        else if (other.CompareTag("DBullet"))
        {
            bulletpooling.DestroyDroneBulletToPooled(other.gameObject);
        }
    }
}
