/*
 * Models by class name, filled by MVCEngine; getModel throws KeyNotFoundException for unknown
 * names.
 */
using System.Collections.Generic;

public class ModelManager
{
    public Dictionary<string, Model> models = new Dictionary<string, Model>();

    public Model getModel(string name)
    {
        return models[name];
    }
}
