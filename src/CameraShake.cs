using System.Collections;
using UnityEngine;

/// <summary>
/// Jiggles the play camera briefly when the player is hit, then puts it back.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public static CameraShake Instance;

    [SerializeField] private float duration = 0.2f;
    [SerializeField] private float magnitude = 0.1f;

    private Vector3 origin;

    private void Awake()
    {
        Instance = this;
        origin = transform.localPosition;
    }

    public void Shake()
    {
        StopAllCoroutines();
        StartCoroutine(ShakeFor());
    }

    private IEnumerator ShakeFor()
    {
        float elapsed = 0f;
        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;
            transform.localPosition = origin + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * magnitude;
            yield return null;
        }
        transform.localPosition = origin;
    }
}
