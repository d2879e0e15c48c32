using UnityEngine;

/// <summary>
/// One pooled element of GUITextureMgr; GUIActive marks it as handed out.
/// </summary>
public class GUITextureObj : MonoBehaviour {

	public bool GUIActive = false;

	public GameObject GameObj {
		get { return gameObject; }
	}

	// Returns the element to the pool.
	public void Reset() {
		GUIActive = false;
	}
}
