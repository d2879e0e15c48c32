using UnityEngine;

/// <summary>
/// Holds the material shared by the GUIQuadObj quads below this object and switches their
/// drawing on and off together.
/// </summary>
public class GUIQuadMgr : MonoBehaviour {

	public Material material;

	internal bool isRendererEnabled = true;

	// The live managers, so that a quad can find its own among its parents without a lookup that
	// would add one.
	internal static readonly System.Collections.Generic.List<GUIQuadMgr> all = new System.Collections.Generic.List<GUIQuadMgr>();

	void Awake() {
		all.RemoveAll(m => !m);
		all.Add(this);
	}

	// False hides every quad below this object until it is switched on again.
	public void RendererEnabled(bool enabled) {
		isRendererEnabled = enabled;
	}
}
