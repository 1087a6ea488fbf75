/*
 * Keeps the vehicle pool sped up while it follows the Player-tagged object for
 * CurrentBoostPickupUpgrade seconds. After that it enlarges, drops its collider, drifts toward (0,
 * 10) for a second, restores normal speed and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Boost : MonoBehaviour
{
    private Transform target;

    private void Awake()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
        EnemyVehiclePooling.instance.SpeedingUp();
        StopAllCoroutines();
        StartCoroutine(DestroyBoostAfter());
    }

    private IEnumerator DestroyBoostAfter()
    {
        float elapsed = 0f;
        // A missing key reads 0, but the loop condition is <=, so it still follows for one frame.
        float limit = PlayerPrefs.GetInt("CurrentBoostPickupUpgrade");

        while (elapsed <= limit)
        {
            elapsed += Time.deltaTime;
            transform.position = target.position;
            yield return null;
        }

        transform.localScale = Vector3.one * 1.8f;
        GetComponent<BoxCollider2D>().enabled = false;
        elapsed = 0f;
        limit = 1f;

        while (elapsed <= limit)
        {
            elapsed += Time.deltaTime;
            // t reaches 1 after a second, which places the object exactly on (0, 10).
            transform.position = Vector2.Lerp(transform.position, Vector2.up * 10f, elapsed / limit);
            yield return null;
        }

        EnemyVehiclePooling.instance.SpeedingNormal();
        Destroy(gameObject);
    }
}
