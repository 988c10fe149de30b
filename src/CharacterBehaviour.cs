using UnityEngine;

/// <summary>
/// A character on the map.
/// </summary>
public class CharacterBehaviour : MonoBehaviour
{
}
