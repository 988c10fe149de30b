/*
 * Popup for building; showing it makes the cursor visible and initializes the shared building info
 * panel.
 */
using UnityEngine;

public class BuildingPopUp : PopUp
{
    public const string NAME ="BuildingPopUp";

    protected override void onShow()
    {
        Cursor.visible = true;
        BuildingInfoPanel.instance.InitializePanel();
    }

    protected override void onHide()
    {
        
    }
}
