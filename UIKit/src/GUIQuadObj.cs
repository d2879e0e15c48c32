using UnityEngine;

/// <summary>
/// One textured quad of the GUI layer, drawn from the GUIQuadMgr material at UV. Location is the
/// quad's centre in screen pixels with y up from the bottom (the Version.SCREEN layout), as
/// InterfaceBuilder and the panels set it; the drawn size is Width x Height times Scale.
/// </summary>
public class GUIQuadObj : MonoBehaviour {

	public Vector2 mLocation;
	public Vector2 mUV;
	public Vector2 mColliderSize;
	public int mWidth;
	public int mHeight;

	private Vector2 scale = new Vector2(1f, 1f);
	private Color tint = Color.white;
	private bool visible = false;

	#region Parameter Set Function

	public bool Visible {
		get { return visible; }
		set { visible = value; }
	}

	public Vector2 Location {
		get { return mLocation; }
		set { mLocation = value; }
	}

	public Vector2 Scale {
		get { return scale; }
		set { scale = value; }
	}

	public Vector2 UV {
		get { return mUV; }
		set { mUV = value; }
	}

	public Color Tint {
		get { return tint; }
		set { tint = value; }
	}

	public int Width {
		get { return mWidth; }
		set { mWidth = value; }
	}

	public int Height {
		get { return mHeight; }
		set { mHeight = value; }
	}

	public void SetPos(Vector2 pos) {
		mLocation = pos;
	}

	#endregion

	#region Main Loop Function

	// The manager is the nearest parent holding a GUIQuadMgr; GetComponent would add one, so the
	// parents are matched against the live managers.
	private GUIQuadMgr FindQuadMgr() {
		for (Transform t = transform.parent; t != null; t = t.parent) {
			foreach (GUIQuadMgr mgr in GUIQuadMgr.all) {
				if (mgr && mgr.gameObject == t.gameObject) {
					return mgr;
				}
			}
		}
		return null;
	}

	private void OnGUI() {
		if (!visible || !gameObject.active) {
			return;
		}
		GUIQuadMgr mgr = FindQuadMgr();
		if (mgr != null && !mgr.isRendererEnabled) {
			return;
		}
		float w = mWidth * scale.x;
		float h = mHeight * scale.y;
		GUI.color = tint;
		GUI.Box(new Rect(mLocation.x - w / 2, Screen.height - mLocation.y - h / 2, w, h), (Texture)null, string.Empty);
		GUI.color = Color.white;
	}

	#endregion
}
