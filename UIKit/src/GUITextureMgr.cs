using UnityEngine;
using System.Collections;

/// <summary>
/// Pool of GUITextureObj elements taken from this object's children; they are handed out on request
/// and released all at once by ResetGUI.
/// </summary>
public class GUITextureMgr : MonoBehaviour {

	private ArrayList pTextureBuffer = new ArrayList(); // An array to hold the child GUITexture objects.
	
	#region Parameter Set Function
	
	// Ressets all the GUITextures
	public void ResetGUI() {
		foreach (GUITextureObj Guito in pTextureBuffer) {
			Guito.Reset();	
		}
	}
	
	// Returns the next avaisable GUITexture
	public GUITextureObj GetGUITexture(int LayerNum) {
		int count = 0;
		for (count = 0; count < pTextureBuffer.Count; count++) {
			GUITextureObj objGUI = (GUITextureObj)pTextureBuffer[count];
			// The first inactive entry wins and is marked active here, so later calls skip it.
			if (objGUI.GUIActive == false) {
				objGUI.GUIActive = true;
				objGUI.GameObj.layer = LayerNum;
				return objGUI;
			}
		}
		// Every pooled element is in use.
		return null;
	}
	
	#endregion
	
	#region Main Loop Function
	
	// Awake Function for GUITextureMgr
	private void Awake() {
	
		useGUILayout = false;					   // Disables GUILayout for Performance Gain
		
		// Only direct children are scanned, once, so elements added later never join the pool.
		foreach (Transform child in transform) {
			pTextureBuffer.Add((GUITextureObj)child.gameObject.GetComponent(typeof(GUITextureObj)));
		}
	}
	#endregion
}
