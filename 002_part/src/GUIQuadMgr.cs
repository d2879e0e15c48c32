using UnityEngine;

/// <summary>
/// Holds the material shared by the GUIQuadObj quads below this object and switches their
/// drawing on and off together.
/// </summary>
public class GUIQuadMgr : MonoBehaviour {

	public Material material;

	internal bool isRendererEnabled = true;

	// False hides every quad below this object until it is switched on again.
	public void RendererEnabled(bool enabled) {
		isRendererEnabled = enabled;
	}
}
