using UnityEngine;

/// <summary>
/// Registers the views, popups, models and controllers below it by class name; models get their
/// default data before controllers init, then the views whose panel is active are shown.
/// </summary>
public class MVCEngine : MonoBehaviour
{
    public static ViewManager viewManager;
    public static PopManager popManager;
    public static ModelManager modelManager;

    void Awake()
    {
        viewManager = new ViewManager();
        popManager = new PopManager();
        modelManager = new ModelManager();
        foreach (View view in GetComponentsInChildren<View>(true))
        {
            (view is PopUp ? popManager : viewManager).views.Add(view.GetType().Name, view);
        }
        foreach (Model model in GetComponentsInChildren<Model>(true))
        {
            modelManager.models.Add(model.GetType().Name, model);
            model.setDefaultData();
        }
        foreach (Controller controller in GetComponentsInChildren<Controller>(true))
        {
            controller.init();
        }
        foreach (View view in viewManager.views.Values)
        {
            if (view.mainObjectView.activeSelf)
            {
                view.Show();
            }
        }
    }
}
