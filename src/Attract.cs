/*
 * Pulls this object toward the Player-tagged object by 0.5 units every frame, whatever the frame
 * time.
 */
using UnityEngine;

public class Attract : MonoBehaviour
{
    private Transform target;

    private void Awake()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }

    private void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, target.position, 0.5f);
    }
}
