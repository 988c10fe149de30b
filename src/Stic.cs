/*
 * Records the pointer id pressing the stick and resets it to -99, the no-touch marker the joystick
 * checks.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Stic : MonoBehaviour, IPointerDownHandler,IPointerUpHandler
{
    public int touchID=-99;

    public void OnPointerDown(PointerEventData eventData)//first touch
    {
        touchID = eventData.pointerId;
    }

    public void OnPointerUp(PointerEventData eventData)//last touch
    {
        touchID = -99;
    }
}
