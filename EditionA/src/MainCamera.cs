using UnityEngine;

/// <summary>
/// Marks the object that holds the game's cameras; the scripts that look it up keep it but call
/// nothing on it.
/// </summary>
public class MainCamera : MonoBehaviour
{
}
