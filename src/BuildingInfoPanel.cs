/*
 * Fills the pieces text with the names of every Buildable among ItemHolder's item prefabs, joined
 * by ", " in array order; with none it becomes empty.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// On the building panel: the list of buildable pieces.
/// </summary>
public class BuildingInfoPanel : MonoBehaviour
{
    public static BuildingInfoPanel instance;

    public Text pieces;

    void Awake()
    {
        instance = this;
    }

    public void InitializePanel()
    {
        List<string> names = new List<string>();
        foreach (Serializable item in ItemHolder.instance.items)
        {
            if (item is Buildable)
            {
                names.Add(item.name);
            }
        }
        pieces.text = string.Join(", ", names);
    }
}
