using UnityEngine;

/// <summary>
/// A named GUIStyle for one UI scale; UIStyleManager finds it among its children.
/// </summary>
public class UIStyle : MonoBehaviour {
 
 public string styleName = string.Empty;
 public float scale = 1.0f;
 public GUIStyle style;
}
