using UnityEngine;

/// <summary>
/// The hotbar: the items in its slots and the selected slot.
/// </summary>
public class SlotManager : MonoBehaviour
{
    public static SlotManager instance;

    public Serializable[] slots = new Serializable[6];
    public int selectedSlot = -1;

    void Awake()
    {
        instance = this;
    }

    public void InitializeSlotManager()
    {
        slots = new Serializable[slots.Length];
        selectedSlot = -1;
    }

    public void SelectDefaultSlot()
    {
        selectedSlot = 0;
    }
}
