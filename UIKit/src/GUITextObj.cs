using UnityEngine;

/// <summary>
/// A line of GUI text. Position (also set as Location) is in screen pixels with y up from the
/// bottom, as TextBuilder gives it; the text is drawn from that point in FontColor.
/// </summary>
public class GUITextObj : MonoBehaviour {

	private string text = string.Empty;
	private Vector2 position;
	private Color fontColor = Color.white;
	private bool isEnabled = true;

	public string Text {
		get { return text; }
		set { text = value; }
	}

	public Vector2 Position {
		get { return position; }
		set { position = value; }
	}

	public Vector2 Location {
		get { return position; }
		set { position = value; }
	}

	public Color FontColor {
		get { return fontColor; }
		set { fontColor = value; }
	}

	public bool Enabled {
		get { return isEnabled; }
		set { isEnabled = value; }
	}

	private void OnGUI() {
		if (!isEnabled || string.IsNullOrEmpty(text)) {
			return;
		}
		GUI.color = fontColor;
		GUI.Label(new Rect(position.x, Screen.height - position.y, 0, 0), text, string.Empty);
		GUI.color = Color.white;
	}
}
