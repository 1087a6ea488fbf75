using UnityEngine;

public class RemoveTile : MonoBehaviour
{
    public TilesPooling tilespooling;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        
        if (other.CompareTag("Tile"))
        {
            // Whichever tile enters, the oldest pooled tile is moved ahead.
            tilespooling.RearrangeTiles();
        }
    }
}
