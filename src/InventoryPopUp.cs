/*
 * Inventory popup: on each show it fetches the crafting panel from its main object, initializes it
 * and shows the cursor.
 */
using UnityEngine;

public class InventoryPopUp : PopUp
{
    public const string NAME = "InventoryPopUp";
    CraftingInfoPanel craftingInfoPanel;

    protected override void onShow()
    {
        craftingInfoPanel = mainObjectView.GetComponent<CraftingInfoPanel>();
        craftingInfoPanel.InitializePanel();
        Cursor.visible = true;
    }

    protected override void onHide()
    {
        
    }
}
