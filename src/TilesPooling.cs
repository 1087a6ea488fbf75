/*
 * Endless scrolling road. Start sets GameManager.CurrentRoad to 1, applies that road variation's
 * sprite to every pooled tile and starts the pipe cycle. RearrangeTiles, called from a removal
 * trigger, moves the oldest tile to the top of the stack. PipeOn repeatedly hides the pipes, then
 * shows them styled from the current variation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TilesPooling : MonoBehaviour
{

    [SerializeField] private SpriteRenderer[] TilesToPool;

    [SerializeField] private SpriteRenderer[] pipes;

    [SerializeField] private TileData[] tileVariations;
    private TileData currentVariation;

    private int[] sortingLayerIDs;

    /// <summary>
    /// The order follows TilesToPool. RearrangeTiles treats index 0 as the tile to recycle and the
    /// last entry as the top tile to stack on.
    /// </summary>
    private List<GameObject> PooledTiles;

    // Start is called before the first frame update
    void Start()
    {
        GameManager.CurrentRoad = 1;
        PooledTiles = new List<GameObject>();

        // CurrentRoad is 1-based, so road 1 selects tileVariations[0].
        currentVariation = tileVariations[GameManager.CurrentRoad - 1];

        SetupLayerIDs();

        foreach (var pipe in pipes)
        {
            pipe.gameObject.SetActive(false);
        }

        foreach (var tile in TilesToPool)
        {
            tile.sprite = currentVariation.roadSprite;
            PooledTiles.Add(tile.gameObject);
        }

        StartCoroutine(nameof(PipeOn));
    }

    public void RearrangeTiles()
    {
        GameObject temp = PooledTiles[0];
        PooledTiles.RemoveAt(0);
        PooledTiles.Add(temp);
        // After the rotation, the moved tile is at Count-1 and the former top tile is at Count-2.
        // For example, a top tile at y 38.3 puts the recycled tile at y 57.45 with the same x.
        // This needs at least two tiles.
        PooledTiles[(PooledTiles.Count) -1 ].transform.position = new Vector2(PooledTiles[(PooledTiles.Count) -2 ].transform.position.x, PooledTiles[(PooledTiles.Count) -2 ].transform.position.y + 19.15f);
    }
    
    private void SetupLayerIDs()
    {
        // pipeSortingLayerIndex indexes this array, which follows the project's sorting layer
        // order; it is not a layer ID itself.
        SortingLayer[] sortingLayers = SortingLayer.layers;
        sortingLayerIDs = new int[sortingLayers.Length];

        for (int i = 0; i < sortingLayers.Length; i++)
        {
            sortingLayerIDs[i] = sortingLayers[i].id;
        }
    }

    private IEnumerator PipeOn()
    {
        while (true)
        {
            int currentRoad = GameManager.CurrentRoad;
            
            // Each cycle keeps the pipes hidden for 15 seconds, then shown for 5 seconds, for as
            // long as the coroutine runs.
            yield return new WaitForSeconds(15f);

            foreach (var pipe in pipes)
            {
                pipe.gameObject.SetActive(true);

                // The sprite and sorting settings are applied again every cycle from
                // currentVariation.
                pipe.sprite = currentVariation.pipeSprite;
                pipe.sortingOrder = currentVariation.pipeSortingOrder;
                pipe.sortingLayerID = sortingLayerIDs[currentVariation.pipeSortingLayerIndex];
            }

            yield return new WaitForSeconds(5f);

            foreach (var pipe in pipes)
            {
                pipe.gameObject.SetActive(false);
            }
        }
    }
}
