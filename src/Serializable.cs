using UnityEngine;

/// <summary>
/// An item that a save keeps, by its object name and position.
/// </summary>
public class Serializable : MonoBehaviour
{
}
