using UnityEngine;

/// <summary>
/// Holds the item prefabs that new items are copied from.
/// </summary>
public class ItemHolder : MonoBehaviour
{
    public static ItemHolder instance;

    public Serializable[] items;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A new active copy of the item of that name, named as the item; null for an unknown name.
    /// </summary>
    public Serializable GetNewItem(string name)
    {
        foreach (Serializable item in items)
        {
            if (item.name == name)
            {
                Serializable copy = Instantiate(item);
                copy.name = name;
                copy.gameObject.SetActive(true);
                return copy;
            }
        }
        return null;
    }
}
