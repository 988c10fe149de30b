using UnityEngine;

public class Buildable : Serializable
{
    public BoxCollider buildingCollider;

    /// <summary>
    /// The piece stops being a placement ghost: its collider becomes solid.
    /// </summary>
    public void SetThisAsASolidObject()
    {
        buildingCollider.isTrigger = false;
    }
}
