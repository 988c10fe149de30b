using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the inventory panel: the current item and the player's coins.
/// </summary>
public class CraftingInfoPanel : MonoBehaviour
{
    public static CraftingInfoPanel instance;

    public Serializable currentItem;
    public Text itemName;
    public Text money;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// At first the current item is the first of ItemHolder's items.
    /// </summary>
    public void InitializePanel()
    {
        DisplayCraftInfo(currentItem ?? ItemHolder.instance.items[0]);
    }

    public void DisplayCraftInfo(Serializable item)
    {
        currentItem = item;
        itemName.text = item.name;
        money.text = PlayerPrefs.GetInt("Money") + " coins";
    }
}
