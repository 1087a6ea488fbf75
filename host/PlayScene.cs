// The scene table's "Play" scene and the prefab table that Resources.Load reads.
using UnityEngine;

public static partial class SceneTable
{
    private static void PlayScene()
    {
    }

    private static void RegisterPrefabs()
    {
    }
}
