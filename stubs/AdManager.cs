// Stand-in for the ad mediation (AdManager): ads are available, an interstitial shows nothing,
// a rewarded video counts as watched to the end and its callback runs on the next frame.
using System;
using System.Collections;
using UnityEngine;

public class AdManager : MonoBehaviour
{
    private static AdManager instance;

    /// <summary>Made on first use and kept across scene loads.</summary>
    public static AdManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("AdManager").AddComponent<AdManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public bool RewardedAvailable { get; set; } = true;

    public bool InterstitialAvailable { get; set; } = true;

    public void ShowInterstitial() { }

    public void ShowRewardedVideo(Action onCompleted) => StartCoroutine(WatchedToTheEnd(onCompleted));

    private IEnumerator WatchedToTheEnd(Action onCompleted)
    {
        yield return null;
        onCompleted();
    }
}
