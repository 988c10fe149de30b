/*
 * Rewarded-ad handler built on Unity Ads: it remembers which placement is showing and, when a
 * video finishes, grants that placement's reward.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;



public class RewardAdManager : MonoBehaviour
{

    public static RewardAdManager instance;

    public string gameId = "YOUR_GAME_ID";
    private string currentDisplayingAD = string.Empty;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("Money"))
        {
            PlayerPrefs.SetInt("Money", 0);
        }
        // The newest instance wins: an older one's object is destroyed, and the survivor persists
        // across scene loads.
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
        instance = this;
        DontDestroyOnLoad(this.gameObject);
        if (Advertisement.isSupported && !Advertisement.isInitialized) {
            Advertisement.Initialize (gameId, false);
        }
    }

    public void ShowAD(string ad)
    {
        currentDisplayingAD = ad;
        ShowOptions so = new ShowOptions();
        so.resultCallback = HandleShowResult;
        Advertisement.Show(ad, so);
    }

    public bool IsAdReady(string ad)
    {
        if (Advertisement.IsReady(ad))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished view grants a reward; skipped and failed views do nothing.
            case ShowResult.Finished:
                HandleAdReward();
                break;
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:

                break;
        }
    }

    void HandleAdReward()
    {
        if (currentDisplayingAD == "deadVideo")
        {
            // Setting GAME triggers nothing in the setter, so respawning, closing popups and
            // refreshing the HUD are done here.
            GameController.instance.gameState = GAME_STATE.GAME;
            PlayerBehaviour.instance.ReSpawn();
            MVCEngine.popManager.showPopUpAndHideOthers(string.Empty);
            GameView.instance.UpdateView();
        }
        if (currentDisplayingAD == "moneyVideo")
        {
            // Adds 20 to the stored money, so 35 becomes 55, then redraws the crafting panel for
            // its current item.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 20);
            CraftingInfoPanel.instance.DisplayCraftInfo(CraftingInfoPanel.instance.currentItem);
        }
    }

}
