using UnityEngine;

/// <summary>
/// Marks the game-over countdown that PlayUi looks up.
/// </summary>
public class Timer : MonoBehaviour
{
}
