/// <summary>
/// A view shown over the others through MVCEngine.popManager.
/// </summary>
public class PopUp : View
{
}
