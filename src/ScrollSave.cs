using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the load list; a click selects its save and marks the row.
/// </summary>
public class ScrollSave : MonoBehaviour
{
    public Text itemName;
    public GameObject selectedMark;
    public LoadGamePopUp loadGamePopUp;

    public void Select()
    {
        loadGamePopUp.SelectSave(itemName.text);
        selectedMark.SetActive(true);
    }

    public void Deselect()
    {
        selectedMark.SetActive(false);
    }
}
