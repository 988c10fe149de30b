/*
 * Options view whose only behaviour is showing the cursor when shown.
 */
using UnityEngine;

public class OptionsView : View
{
    public const string NAME = "OptionsView";

    protected override void onShow()
    {
        Cursor.visible = true;
    }

    protected override void onHide()
    {

    }
}
