/*
 * Loading screen that hides itself 1.2 seconds after showing, through Invoke by method name.
 */
using UnityEngine;

public class LoadingView : View
{
    public const string NAME = "LoadingView";

    protected override void onShow()
    {
        Invoke("HideView",1.2f);
    }

    private void HideView()
    {
        MVCEngine.viewManager.hideView(NAME);
    }
}
