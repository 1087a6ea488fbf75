using UnityEngine;

/// <summary>
/// One road's look: its tile sprite and the pipes that cross it, with their sorting order and
/// the index of their sorting layer.
/// </summary>
[System.Serializable]
public class TileData
{
    public Sprite roadSprite;
    public Sprite pipeSprite;
    public int pipeSortingOrder;
    public int pipeSortingLayerIndex;
}
