using UnityEngine;

public class CoinMoveTowards : MonoBehaviour
{
    // Start is called before the first frame update

    GameObject target;
    public float speed;

    PlayUi playui;
    /// <summary>
    /// The target and PlayUi are looked up once. If no object is tagged CoinUpPos, Update throws on
    /// target.
    /// </summary>
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("CoinUpPos");
        playui = FindObjectOfType<PlayUi>();
    }

    // Update is called once per frame
    void Update()
    {
        // The step scales with frame time, so speed is in world units per second. For example, a
        // speed of 10 with a delta of 0.02 moves 0.2 units.
        var step = speed * Time.deltaTime; // calculate distance to move

        // MoveTowards never overshoots, so the coin stops at the target's position.
        transform.position = Vector2.MoveTowards(transform.position, target.transform.position
            , step);
    }

    /// <summary>
    /// Coins are credited only when they touch the CoinUpPos trigger. The coin is destroyed after
    /// crediting, so the coin is credited once.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("CoinUpPos"))
        {
            playui.UpdatePlayCoins();
            Destroy(gameObject);
        }
    }
}
