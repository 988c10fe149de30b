/*
 * Save-selection popup: each show rebuilds one row per save name that SaveGameManager reports, and
 * the selected name, kept in currentSelected and mirrored into SaveGameManager.currentSaveName,
 * drives loading and deleting. The string "empty" stands for no selection and keeps the load
 * button disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class LoadGamePopUp : PopUp {
    public const string NAME = "LoadGamePopUp";

    public GameObject saveInfoPrefab;
    public GameObject saveContenerObject;
    public Button loadButton;

    public string currentSelected = "empty";

    /// <summary>
    /// Rows by save name; after UpdatePop a key can map to null when its save disappeared, which
    /// SelectSave and UpdatePop both check for.
    /// </summary>
    Dictionary<string, GameObject> createdSaveInfoPrefab = new Dictionary<string, GameObject>();

    protected override void onShow()
    {
        UpdatePop();
        if (currentSelected == "empty")
        {
            loadButton.interactable = false;
        }
        else
        {
            loadButton.interactable = true;
        }
    }

    public void LoadSave()
    {
        SaveGameManager.instance.currentSaveName = currentSelected;
        GameController.instance.LoadGame();
    }

    public void DeleteSave()
    {
        if (currentSelected != "empty")
        {
            // Requires the selected name to be a key here; the indexer throws for a name with no
            // entry.
            Destroy(createdSaveInfoPrefab[currentSelected]);
            createdSaveInfoPrefab.Remove(currentSelected);
            // Called while currentSaveName still holds the selected name, since SelectSave below
            // replaces it with "empty".
            SaveGameManager.instance.DeleteSave();
            SelectSave("empty");
        }
    }

    public void SelectSave(string s)
    {
        // Unhighlights the previous row only when a different, real and still existing row was
        // selected; reselecting the same name leaves it highlighted.
        if (currentSelected != s && currentSelected != "empty" 
            && createdSaveInfoPrefab.ContainsKey(currentSelected) && createdSaveInfoPrefab[currentSelected] != null)            
        {
            createdSaveInfoPrefab[currentSelected].GetComponent<ScrollSave>().Deselect();
        }
        currentSelected = s;
        SaveGameManager.instance.currentSaveName = s;
        if (currentSelected == "empty")
        {
            loadButton.interactable = false;
        }
        else
        {
            loadButton.interactable = true;
        }

    }

    /// <summary>
    /// Adds rows for new saves and for saves made again after their row was destroyed, then
    /// destroys rows whose saves are gone; their keys stay with null values.
    /// </summary>
    void UpdatePop()
    {
        for (int i = 0; i < SaveGameManager.instance.availableSaves.Count; i++)
        {
            if (!createdSaveInfoPrefab.ContainsKey(SaveGameManager.instance.availableSaves[i])
                || createdSaveInfoPrefab[SaveGameManager.instance.availableSaves[i]] == null)
            {
                GameObject go = Instantiate(saveInfoPrefab.gameObject);
                go.SetActive(true);
                // Scale is reset afterwards because reparenting through transform.parent keeps the
                // row's world scale.
                go.transform.parent = saveContenerObject.transform;
                go.GetComponent<ScrollSave>().itemName.text = SaveGameManager.instance.availableSaves[i];
                go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<RectTransform>().localPosition = new Vector3(go.transform.position.x, go.transform.position.y, 0);
                createdSaveInfoPrefab[SaveGameManager.instance.availableSaves[i]] = go;
            }
        }
        // Enumerates a copy, since assigning to the dictionary while enumerating it throws.
        foreach (KeyValuePair<string, GameObject> pair in new Dictionary<string, GameObject>(createdSaveInfoPrefab))
        {
            if (!SaveGameManager.instance.availableSaves.Contains(pair.Key))
            {
                Destroy(pair.Value);
                createdSaveInfoPrefab[pair.Key] = null;
            }
        }
    }


    public void Exit()
    {
        MVCEngine.popManager.showPopUpAndHideOthers(string.Empty);
    }

}
