/*
 * Tilts this object around the z axis by an angle proportional to the player's horizontal offset,
 * easing into each new angle whenever the player moves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LookAtPlayer : MonoBehaviour
{
    [SerializeField] private float speed = 4f;
    [SerializeField] private float easingTime = 0.25f;
    [HideInInspector]
    public bool IsFollowingPlayer = true;
    private GameObject player;
    private Vector3 lastPosition;

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void LateUpdate()
    {
        if (IsFollowingPlayer == true)
        {
            // Only a changed player position starts a new ease, and StopAllCoroutines cancels the
            // running one so that two never compete over the rotation.
            if (player.transform.position != lastPosition)
            {
                StopAllCoroutines();
                // The angle in degrees is the x offset times speed, e.g. a player 5 units to the
                // right with speed 4 gives 20.
                StartCoroutine(RotateOverTime(transform.rotation, Quaternion.Euler(0f, 0f, (player.transform.position.x - transform.position.x) * speed)));
                lastPosition = player.transform.position;
            }
        }
    }

    IEnumerator RotateOverTime(Quaternion from, Quaternion targetRotation)
    {
        float elapsed = 0f;
        while (elapsed <= easingTime)
        {
            elapsed += Time.deltaTime;
            // Slerp clamps t at 1, and the final assignment below makes sure the exact target is
            // reached.
            transform.rotation = Quaternion.Slerp(from, targetRotation, elapsed / easingTime);
            yield return null;
        }
        transform.rotation = targetRotation;
    }
}
