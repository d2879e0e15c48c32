/*
 * Animates one on-screen button and turns a finished press into a game action. onGUIDown filters
 * the touch, stores the hit in hitIndex and lastTouch, and starts a one-shot scale pulse through
 * SetScaleChange. Update grows the quad to 1.25 times its authored scale and shrinks it back. Only
 * then does it route hitIndex to InGamePanel or SceneManager. A separate alpha fade loops while it
 * is enabled, and once nothing is animating Update disables the component.
 */
using System.Security.Permissions;
using System.Collections;

using UnityEngine;


public class ButtonControl : MonoBehaviour {
	
	private GUIQuadObj quadObject;
	
	private GameObject buttonObject;
	
	private SceneManager scene;

	private InGamePanel inGamePanel;
	
	private int index;
	
	/// <summary>
	/// Set by onGUIDown and read by Update after the pulse ends: a position in the panel's
	/// button-area list, a ButtonIndex value, or -1 after the turn-swap branch.
	/// </summary>
	private int hitIndex;

	/// <summary>
	/// Kept so the deferred dispatch in Update can pass the original touch on to TouchOnOption.
	/// </summary>
	private Touch lastTouch;
	
	private bool scaleLoop;
	private bool scaleChange;

	private bool scaleDown;

	private float changeSpeed = 0.1f;
	
	private Vector2 scaleOriginal = new Vector2();
	
	private bool alphaChange;

	private bool fadeDir; //True is fade out, false is fade in;

	private float fadeSpeed = 0.15f;
	
	private void Awake() {
		this.useGUILayout = false;
		
		buttonObject = this.gameObject;
		quadObject = buttonObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		inGamePanel = GameObject.Find("InGameUI").GetComponent(typeof(InGamePanel)) as InGamePanel;
	}
	
	private void Start() {
		// Captured in Start, after Awake has found the quad, so every pulse is measured from the
		// authored scale and returns to it.
		this.scaleOriginal = new Vector2(quadObject.Scale.x, quadObject.Scale.y);
	}
	
	private void Update() {
		if (this.scene == null) {
			this.scene = SceneManager.GetInstance();
		}
		
		// The alpha fade takes priority over scaling. At 0.15 per frame, alpha goes from 1 to 0 in
		// seven frames: the seventh lands at -0.05 and is clamped. It then reverses and keeps
		// looping.
		if (alphaChange) {
			Color tmp = this.quadObject.Tint;
			if (fadeDir)
			{
				tmp.a -= fadeSpeed;
				if (tmp.a <= 0.0f)
				{
					tmp.a = 0.0f;
					fadeDir = false;
				}
			}
			else
			{
				tmp.a += fadeSpeed;
				if (tmp.a >= 1.0f)
				{
					tmp.a = 1.0f;
					fadeDir = true;
				}
			}
			this.quadObject.Tint = tmp;
		}
		else if (scaleChange) {
			Vector2 tmp = this.quadObject.Scale;
			
			// Shrinking subtracts a fixed 0.8 * changeSpeed per axis, while growing adds a step
			// relative to the original scale. With scale 1 and changeSpeed 0.1 it grows 1.1, 1.2,
			// 1.3 (clamped to 1.25), then shrinks 1.17, 1.09, 1.01, 0.93 (clamped to 1).
			if (this.scaleDown) {
				tmp -= new Vector2(1.0f, 1.0f) * changeSpeed * 0.8f;  //Scale
				if (tmp.x <= scaleOriginal.x * 1.0f || tmp.y <= scaleOriginal.y * 1.0f) {
					tmp = new Vector2(scaleOriginal.x, scaleOriginal.y);
					this.scaleDown = false;
					this.scaleChange = false;
				}
			}
			else {
				tmp += new Vector2(scaleOriginal.x, scaleOriginal.y) * changeSpeed; // Scale
				if (tmp.x >= scaleOriginal.x * 1.25f || tmp.y >= scaleOriginal.y * 1.25f) {
					tmp = new Vector2(scaleOriginal.x, scaleOriginal.y) * 1.25f;
					this.scaleDown = true;	
				}
			}
			this.quadObject.Scale = tmp;
			
			// Reached only on the frame the shrink finishes. A looping pulse restarts; a one-shot
			// pulse performs the deferred action for the press.
			if (!this.scaleChange) {
				if (scaleLoop) {
					this.scaleChange = true; 					
				}
				else {
					if (this.hitIndex != 5) {
						if (index == (int)InGamePanel.ButtonIndex.Pause || index == (int)InGamePanel.ButtonIndex.StartButton) {
							return; //No need translate
						}
						if (inGamePanel.GetOptionEnable() == 1 || this.hitIndex == 11
						|| this.hitIndex == 25) {
							inGamePanel.TouchOnOption((InGamePanel.ButtonIndex)hitIndex, lastTouch);
						}
						else if (this.hitIndex == -1 && this.scene.GetActionPoint() <= 0) {
							this.scaleChange = true;
						}
						else if (this.index != (int)InGamePanel.ButtonIndex.OptionBack) {
							scene.DoActionCammond(this.hitIndex);
						}
					}
					else if (this.hitIndex == this.index && scene.inGameState != SceneManager.GameState.AIPhase) {
						scene.SetGameState(SceneManager.GameState.WaitSwapPlayer);
						this.hitIndex = -1;
					}
				}
			}
		}
		else {
			// With nothing left to animate, the component disables itself, and Update stops until
			// a setter enables it again.
			this.SetEnabled(false);
		}
	}
	
	public void SetAlphaChange(bool enable) {
		this.alphaChange = enable;
		// Both enabling and disabling the fade reset alpha to fully opaque. fadeDir keeps its last
		// value, so a restarted fade may begin in either direction.
		Color tmp = this.quadObject.Tint;
		tmp.a = 1.0f;
		this.quadObject.Tint = tmp;
		this.SetEnabled(true);
	}

	public void SetScaleChange(bool enable, bool loop) {
		this.scaleChange = enable;
		this.scaleLoop = loop;
		// Looping pulses step at 0.03, slower than the 0.1 used for one-shot presses.
		if (this.scaleLoop) {
			this.changeSpeed = 0.03f;	
		}
		else {
			this.changeSpeed = 0.1f;
		}
		this.SetEnabled(true);
	}
	
	public void SetEnabled(bool _enabled) {
		if (this.enabled != _enabled) {
			this.enabled = _enabled;	
		}
	}
	
	public void SetButtonIndex(int _index) {
		this.index = _index;
	}

	private float m_lastTouchTime = 0.0f;
	public void onGUIDown(Touch pTouch) {

		// Touches less than 0.2 seconds after the last accepted one are ignored.
		if (Time.time - m_lastTouchTime < 0.2)
			return;
		
		m_lastTouchTime = Time.time;
		
		if (this.scene == null) {
			this.scene = SceneManager.GetInstance();
		}
		
		ArrayList buttonArea = inGamePanel.GetButtonArea();
		int limit = buttonArea.Count;
		this.lastTouch = pTouch;
		// While GetOptionEnable returns 1 or 2, only the bar, main, start, pause and back buttons
		// respond; any other button ignores the touch.
		if (inGamePanel.GetOptionEnable() == 1 || inGamePanel.GetOptionEnable() == 2) {
			if (this.index >= (int)InGamePanel.ButtonIndex.Bar01  && this.index <= (int)InGamePanel.ButtonIndex.Bar03) { //Option selection enable
				inGamePanel.TouchOnOption((InGamePanel.ButtonIndex)index, pTouch);
			}
			else if (index == (int)InGamePanel.ButtonIndex.OptionMain || index == (int)InGamePanel.ButtonIndex.StartButton){
				this.SetScaleChange(true, false);
				this.hitIndex = index;
				if (index == (int)InGamePanel.ButtonIndex.StartButton) {
					inGamePanel.TouchOnOption((InGamePanel.ButtonIndex)this.hitIndex, lastTouch);
				}
			}
			else if (this.index == (int)InGamePanel.ButtonIndex.Pause || this.index == (int)InGamePanel.ButtonIndex.OptionBack) {
				this.SetScaleChange(true, false);
				inGamePanel.TouchOnOption((InGamePanel.ButtonIndex)this.index, lastTouch);
			}
		}
		else {
			if (limit > 0) {
				// hitIndex becomes the list position of the entry whose actionIndex matches this
				// button, not the action index itself. If several entries match, the last one
				// wins.
				for (int i = 0; i < limit; i++)
				{
					if ((buttonArea[i] as InGamePanel.ActionButton).actionIndex == this.index) {
						this.SetScaleChange(true, false);
						this.hitIndex = i;
					}
				}
			}
			
			if ((this.index == (int)InGamePanel.ButtonIndex.EndTurn || this.index == (int)InGamePanel.ButtonIndex.Pause) && inGamePanel.GetPauseEndValid()) {
				this.SetScaleChange(true, false);
				this.hitIndex = this.index; 
				if (this.index == (int)InGamePanel.ButtonIndex.Pause) {
					inGamePanel.TouchOnOption((InGamePanel.ButtonIndex)this.hitIndex, lastTouch);
				}
			}
			else if (scene.inGameState == SceneManager.GameState.WaitLoading) { //Start game
				inGamePanel.TapLoading();
			}
			else if (scene.inGameState == SceneManager.GameState.InputName) {
				this.SetScaleChange(true, false);
				inGamePanel.TouchInputName((InGamePanel.ButtonIndex)this.index, lastTouch);
			}
			else if (scene.inGameState == SceneManager.GameState.ShowRanking) {
				this.SetScaleChange(true, false);
				inGamePanel.TouchRank(this.index, lastTouch);
			}
			
			// StartButton sends its command at once with the current hitIndex, without waiting for
			// a pulse to finish.
			if (this.index == (int)InGamePanel.ButtonIndex.StartButton) {
				scene.DoActionCammond(this.hitIndex);
			}
		}
	}
	
	public void onGUIMoved(Touch pTouch) {
		
	}
}
