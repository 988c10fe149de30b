using UnityEngine;

/// <summary>
/// A screen whose panel, mainObjectView, is shown and hidden by the view manager.
/// </summary>
public class View : MonoBehaviour
{
    public GameObject mainObjectView;

    public void Show()
    {
        mainObjectView.SetActive(true);
        onShow();
    }

    /// <summary>
    /// onHide runs only for a panel that was shown.
    /// </summary>
    public void Hide()
    {
        if (mainObjectView.activeSelf)
        {
            mainObjectView.SetActive(false);
            onHide();
        }
    }

    protected virtual void onShow()
    {
    }

    protected virtual void onHide()
    {
    }

    public virtual void UpdateView()
    {
    }
}
