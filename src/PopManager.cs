/// <summary>
/// The popups registered by MVCEngine, by class name.
/// </summary>
public class PopManager : ViewManager
{
    public void showPopUp(string name)
    {
        views[name].Show();
    }

    public void showPopUpAndHideOthers(string name)
    {
        showViewAndHideOthers(name);
    }

    public void hidePopUp(string name)
    {
        hideView(name);
    }
}
