/*
 * Popup shown on death: it offers a respawn button only once the "deadVideo" reward ad is ready,
 * and a return to the menu that discards the current save.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadPopUp : PopUp
{
    public const string NAME = "DeadPopUp";

    public Button reSpawn;

    protected override void onShow()
    {
        
    }

    void Update()
    {
        if (mainObjectView.activeSelf)
        {
            // Polled each frame while the popup's main object is active; the button stays hidden
            // until the ad loads, and onHide hides it again for the next death.
            if (RewardAdManager.instance.IsAdReady("deadVideo") && !reSpawn.gameObject.activeSelf)
            {
                reSpawn.gameObject.SetActive(true);
            }
        }
    }

    public void Menu()
    {
        WaterItemSpawner.instance.StopSpawning();
        SaveGameManager.instance.DeleteSave();
        MapController.instance.ClearMap();
        GameController.instance.gameState = GAME_STATE.MENU;
        Time.timeScale = 1;
        MVCEngine.popManager.showPopUpAndHideOthers(string.Empty);
    }

    public void ReSpawnButton()
    {
        if (RewardAdManager.instance.IsAdReady("deadVideo"))
        {
            RewardAdManager.instance.ShowAD("deadVideo");
        }
    }

    protected override void onHide()
    {
        reSpawn.gameObject.SetActive(false);
    }
}
