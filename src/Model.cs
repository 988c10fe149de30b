/*
 * Base model holding a ModelData that subclasses set; MVCEngine calls setDefaultData on each.
 */
using UnityEngine;

public abstract class Model : MonoBehaviour
{
    protected ModelData data;

    public ModelData GetData()
    {
        return data;
    }

    public abstract void setDefaultData();

    public abstract bool LoadFromDataBase(string data);
}
