/*
 * Main menu view: shows the cursor when created and when shown, and its buttons open the new-game
 * or load-game popup, each replacing any other open popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuView : View
{
    public const string NAME = "MenuView";
    public Button loadButton;
    void Awake()
    {
        Cursor.visible = true;
    }

    protected override void onShow()
    {
        Cursor.visible = true;
    }

    public void NewGame()
    {
        MVCEngine.popManager.showPopUpAndHideOthers(NewGamePopUp.NAME);
    }

    public void LoadGame()
    {
        MVCEngine.popManager.showPopUpAndHideOthers(LoadGamePopUp.NAME);
    }

    protected override void onHide()
    {
    }

    public void OpenFB()
    {
        Application.OpenURL("fb://page/1000000000000000");
    }
}
