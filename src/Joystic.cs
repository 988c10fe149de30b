using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen joystick that outputs a direction with values from -1 to 1 and a rotation while a
/// finger holds the stick child.
/// </summary>
public class Joystic : MonoBehaviour
{
    public Canvas myCanvas;

    Stic stic;
    public float radius;
    Vector2 startPos;
    public bool isTouched;
    public float horizontal;
    public float vertical;
    public Quaternion rotation;
    void Awake()
    {
        // The first child must carry a Stic component, which supplies the touch id.
        stic = transform.GetChild(0).gameObject.GetComponent<Stic>();
        startPos = stic.transform.localPosition;
    }



    /// <summary>
    /// Moves the stick to where the press began and makes that point the centre for this drag.
    /// </summary>
    public void MovingJoystic(BaseEventData data)
    {
        PointerEventData p = data as PointerEventData;
        isTouched = true;
        startPos = p.pressPosition;
        // Converts the press from screen space to canvas space so the centre follows the finger on
        // any resolution.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, startPos,
            myCanvas.worldCamera, out startPos);
        stic.transform.position = myCanvas.transform.TransformPoint(startPos);

        startPos = stic.transform.localPosition;
        StartCoroutine(moving());
    }

    /// <summary>
    /// Runs every frame by starting a new copy of itself after each yield; only LetGo stops the
    /// chain.
    /// </summary>
    IEnumerator moving()
    {
        // -99 means no finger is down on the stick, so the frame's output is left unchanged.
        if (myCanvas != null && stic.touchID != -99)//do it while and clique continue.
        {
            Vector2 p2;
            Vector3 myp = Input.GetTouch(stic.touchID).position;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, myp, myCanvas.worldCamera, out p2);//convert position touch
            // The allowed radius is Screen.width / radius; with a width of 1080 and a radius of
            // 10, that is 108 canvas units.
            if (Vector2.Distance(startPos, stic.transform.localPosition) < Screen.width / radius)//if the joy is in the circle
            {
                stic.transform.position = myCanvas.transform.TransformPoint(p2);//set and load the position

            }
            else//not in the circle
            {
                //controller joy
                stic.transform.position = myCanvas.transform.TransformPoint(p2);//set in the touchposition
                if (Vector2.Distance(startPos, stic.transform.localPosition) < Screen.width / radius)//if the touchposition is in the circle
                {
                    stic.transform.position = myCanvas.transform.TransformPoint(p2);//set stick transform

                }
                else//if the touchposition is out the circle i going to set the stick float the circle 
                {
                    // Clamps to the circle edge plus 2 units along the drag direction.
                    stic.transform.localPosition = startPos + ((Vector2)stic.transform.localPosition - startPos).normalized * (Screen.width / radius + 2);//put the joy in radius area.
                }

            }
            rotation = Quaternion.FromToRotation(Vector2.up, (Vector2)stic.transform.localPosition - startPos);//caculate the angle for rotation for the player or player camera 
            vertical = stic.transform.localPosition.y - startPos.y;
            horizontal = stic.transform.localPosition.x - startPos.x;
            float Magnitude = Mathf.Sqrt(vertical * vertical + horizontal * horizontal);
            // Offsets under 1 unit on an axis count as zero, a small dead zone.
            if (vertical > -1 && vertical < 1)
            {
                vertical = 0;

            }
            if (horizontal > -1 && horizontal < 1)
            {
                horizontal = 0;
            }

            // Scales the offset to unit length; a zero offset gives zero input.
            if (Magnitude != 0)                     //normalized 
            {
                vertical = vertical / Magnitude;
                horizontal = horizontal / Magnitude;
            }
            else
            {

                vertical = 0;
                horizontal = 0;

            }
        }
        yield return null;
        StartCoroutine(moving());//recall for continued move
    }

    /// <summary>
    /// Releases the stick: zero output, stop the move loop and re-centre.
    /// </summary>
    public void LetGo()//cant touch  the stick 
    {
        isTouched = false;   //cant touch the stick
        horizontal = 0;      //set value 0
        vertical = 0;
        StopAllCoroutines();   // stop coroutine
        stic.transform.localPosition = Vector3.zero; //center the stick
    }
}
