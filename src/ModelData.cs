/// <summary>
/// An empty base for the data that a Model holds and returns.
/// </summary>
public class ModelData
{
}
