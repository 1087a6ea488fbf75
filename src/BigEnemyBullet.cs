/*
 * Each physics step, moves the object along its local up at BulletSpeed units per second.
 */
using UnityEngine;

public class BigEnemyBullet : MonoBehaviour
{
    public float BulletSpeed = 15f;

    private Rigidbody2D rb2d;

    private void Awake()
    {
    }

    private void FixedUpdate()
    {
        transform.Translate(Vector2.up * Time.deltaTime * BulletSpeed, Space.Self);
    }
}
