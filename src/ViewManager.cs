using System.Collections.Generic;

/// <summary>
/// The views registered by MVCEngine, by class name.
/// </summary>
public class ViewManager
{
    public Dictionary<string, View> views = new Dictionary<string, View>();

    /// <summary>
    /// An unknown name, such as string.Empty, hides them all.
    /// </summary>
    public void showViewAndHideOthers(string name)
    {
        foreach (KeyValuePair<string, View> pair in views)
        {
            if (pair.Key != name)
            {
                pair.Value.Hide();
            }
        }
        if (views.ContainsKey(name))
        {
            views[name].Show();
        }
    }

    public void hideView(string name)
    {
        views[name].Hide();
    }
}
