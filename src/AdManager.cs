/*
 * Wraps Unity Ads behind a static instance set in Awake: the banner shows or hides the "banner"
 * placement, and the interstitial plays "video" only when that placement reports ready, otherwise
 * nothing happens.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The in-game banner and the interstitial video.
/// </summary>
public class AdManager : MonoBehaviour
{
    public static AdManager instance;

    void Awake()
    {
        instance = this;
    }

    public void ShowInGameAd()
    {
        Advertisement.Banner.Show("banner");
    }

    public void StopShowingInGameAd()
    {
        Advertisement.Banner.Hide();
    }

    public void ShowInterstitial()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }
}
