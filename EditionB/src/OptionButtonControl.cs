/*
 * Animates one option button quad and forwards its touches to the options panel by the button's
 * index. Each frame Update either fades the tint alpha up and down or plays a scale pulse, and the
 * fade wins while both flags are set. The touch that started a pulse is kept, so a back press can
 * be sent to the panel when the pulse ends.
 */
using System;

using UnityEngine;
using Random = UnityEngine.Random;
[System.SerializableAttribute]
public class OptionButtonControl : MonoBehaviour
{
	GUIQuadObj quadObject;
	GameObject buttonObject;
	SceneManager scene;
	OptionPanel optionPanel;
	/// <summary>
	/// Set through SetButtonIndex: 0 and 4 call TouchOnOption, and 1 to 3 drive AdjustBar.
	/// </summary>
	int index = 0;
	/// <summary>
	/// Index of the last handled press; SetScaleChange sets it to -1, so a pulse started there
	/// sends nothing when it ends.
	/// </summary>
	int hitIndex = 0;
	Touch lastTouch;
	
	bool scaleChange = false;
	bool scaleLoop = false;
	bool scaleDown = false;

	bool alphaChange = false;
	bool fadeDir = false;
	
	float fadeSpeed = 0.15f;
	float changeSpeed = 0.07f;

		
	public virtual void Awake ()
	{
		buttonObject = gameObject;
		quadObject = (GUIQuadObj)buttonObject.GetComponent(typeof(GUIQuadObj));
		scene = (SceneManager)FindObjectOfType(typeof(SceneManager));
		optionPanel = GameObject.Find("UI/MainMenu").GetComponent(typeof(OptionPanel)) as OptionPanel;
	}
	
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{	
		//single Color
		if (alphaChange){
			Color color = quadObject.Tint;

			if (fadeDir){
				// Alpha steps 0.15 a frame and bounces between 0 and 1, so from 1 it reaches 0 on
				// the seventh frame (1 - 0.15*7 = -0.05, clamped).
				color.a -= fadeSpeed;
				if (color.a <= 0){ color.a = 0; fadeDir = false; }
			}else{
				color.a += fadeSpeed;
				if (color.a >= 1.0f){ color.a = 1.0f; fadeDir = true; }
			}
			
			quadObject.Tint = color;
		
		}else if (scaleChange){
			
			Vector2 scale = quadObject.Scale;
			
			// At the default 0.07 a pulse from scale 1 grows to 1.07, 1.14 and 1.21, then 1.28 is
			// clamped to 1.25; it then shrinks by 0.056 a frame for five frames back to 1.
			if (scaleDown){
				scale -= new Vector2(1.0f, 1.0f) * changeSpeed * 0.8f;
				if (scale.x <= 1.0f && scale.y <= 1.0f){
					scale = new Vector2(1.0f, 1.0f);
					scaleDown = false;
					scaleChange = false;
				}
				
			}else{
				scale += new Vector2(1.0f, 1.0f) * changeSpeed;
				
				if (scale.x >= 1.25f && scale.y >= 1.25f){
					scale = new Vector2(1.0f, 1.0f) * 1.25f;
					scaleDown = true;
				}
			}
			
			quadObject.Scale = scale;
		
			// At the end of one pulse, a looping button starts again. Only a button last hit with
			// index 0 hands its press to the options panel as a back press.
			if (!scaleChange){
				if (scaleLoop) scaleChange = true;

				if (hitIndex == 0){
					optionPanel.TouchOnOption (0, lastTouch);
				}
			}
			
		}
		
	}
	
	public virtual void SetAlphaChange( bool enable){
			alphaChange = enable;
			
			Color color = quadObject.Tint;
			color.a = 1.0f;
			quadObject.Tint = color;	
	}
	
	public virtual void SetScaleChange( bool enable, bool loop){
		scaleChange = enable;
		scaleLoop = loop;
		// changeSpeed stays at 0.02 afterwards, so later pulses on this button are slower: 13
		// frames up and 16 down.
		changeSpeed = 0.02f;
		hitIndex = -1;
	}

	public virtual void SetButtonIndex( int _index)
	{
		index = _index;
	}
	
	public virtual void onGUIDown(Touch pTouch )
	{
		lastTouch = pTouch;
		// A tap on button 0 only plays the sound and starts the pulse; Update passes the press on
		// to TouchOnOption when the pulse ends.
		if(pTouch.tapCount > 0)
		{
			scaleChange=true;
			if(index == 0)
			{
				optionPanel.PlayTrack(2);
				// This return skips the hitIndex update, so whether the pulse end forwards a press
				// depends on hitIndex's earlier value.
				return;
			}
		}
		switch (index)
		{
			case 0:
				scaleChange = true;
				optionPanel.TouchOnOption (index, pTouch);
				break;
			case 1:
				// Bars cancel any pulse a tap switched on above and adjust straight from the
				// touch.
				scaleChange = false;
				optionPanel.AdjustBar (1, lastTouch);
				break;
			case 2:
				scaleChange = false;
				optionPanel.AdjustBar (2, lastTouch);
				break;
			case 3:
				scaleChange = false;
				optionPanel.AdjustBar (3, lastTouch);
				break;
			case 4:
				optionPanel.PlayTrack(2);
				optionPanel.TouchOnOption (index, pTouch);
				scaleChange = true;
				break;
		}
		hitIndex = index;
	}
	
	public virtual void onGUIMoved(Touch pTouch)
	{
		optionPanel.TouchOnOption (index, pTouch);
	}
	
	public virtual void Main()
	{
	}
	
	
	
	
}
