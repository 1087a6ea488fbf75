/*
 * Relays OnAdTimeOver to the scene's PlayUi, then deactivates its own game object.
 */
using UnityEngine;
using UnityEngine.UI;


public class AdTimer : MonoBehaviour
{
    PlayUi playui;
    private void Start()
    {
        playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
    }

    public void OnAdTimeOver()
    {
        playui.OnAdTimeOver();
        gameObject.SetActive(false);
    }
}
