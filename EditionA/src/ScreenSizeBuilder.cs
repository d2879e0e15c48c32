/*
 * Stretches the black layer, and the pause layer when one is assigned, over the full screen size
 * from Version.
 */
using UnityEngine;

public class ScreenSizeBuilder : MonoBehaviour
{

	public GUITexture blackLayer;
	public GUITexture pauseLayer;
	
	void Start ()
	{		
		blackLayer.pixelInset = new Rect(0,0,Version.SCREEN_WIDTH,Version.SCREEN_HEIGHT);
		
		if(pauseLayer != null)
			pauseLayer.pixelInset = new Rect(0,0,Version.SCREEN_WIDTH,Version.SCREEN_HEIGHT);
	}
}
