using UnityEngine;

/// <summary>
/// The magnet pickup's effect: it stays on the player for "CurrentMagnetPickupUpgrade" seconds and
/// makes each coin it touches fly to the player.
/// </summary>
public class Magnet : MonoBehaviour
{
    private Transform target;

    private void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
        // PlayerManager re-arms this same call when another magnet is picked up.
        Invoke("Des", PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade"));
    }

    private void Update()
    {
        transform.position = target.position;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("CoinsP") && other.GetComponent<Attract>() == null)
        {
            other.gameObject.AddComponent<Attract>();
        }
    }

    public void Des()
    {
        Destroy(gameObject);
    }
}
