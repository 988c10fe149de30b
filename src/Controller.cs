using UnityEngine;

public class Controller : MonoBehaviour
{
    /// <summary>
    /// Called by MVCEngine once every model has its default data.
    /// </summary>
    public virtual void init()
    {
    }
}
