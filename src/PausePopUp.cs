/*
 * Pause popup: showing it shows the cursor and an interstitial ad; its buttons resume play or
 * return to the menu through GameController.
 */
using UnityEngine;

public class PausePopUp : PopUp
{
    public const string NAME = "PausePopUp";

    protected override void onShow()
    {
        Cursor.visible = true;
        AdManager.instance.ShowInterstitial();
    }

    public void Continue()
    {
        GameController.instance.UnPause();
    }

    public void Menu()
    {
        GameController.instance.gameState = GAME_STATE.MENU;
    }

    protected override void onHide()
    {
        
    }
}
