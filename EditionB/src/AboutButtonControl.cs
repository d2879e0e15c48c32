/*
 * Drives one About-screen button: Start caches the button's GUIQuadObj, the SceneManager and the
 * AboutPanel at "UI/About", so Update and onGUIDown depend on Start having run. Update animates
 * either a blinking alpha or a scale bounce, and the alpha blink wins if both are on. onGUIDown
 * acts on the index given through SetButtonIndex to change the panel's tab, page or scene, and
 * plays track 2.
 */
using UnityEngine;

[System.Serializable]
public class AboutButtonControl : MonoBehaviour {

	private bool inited = false;
	
	private GUIQuadObj quadObject;
	private GameObject buttonObject;
	private int index = 0;
	
	private bool alphaChange = false;
	/// <summary>
	/// When true, alpha falls; Update flips it at 0 and at 1 so the tint pulses, and at 0.15 per
	/// frame a sweep from 1 reaches 0 in 7 frames (1 - 1.05, clamped).
	/// </summary>
	private bool fadeDir = false;
	private float fadeSpeed = 0.15f;
	
	private bool scaleChange = false;
	private float scaleMax = 1.25f;
	private float scaleMin = 1.0f;
	private bool scaleDown = false;
	private float changeSpeed = 0.07f;
	
	private SceneManager scene;
	private AboutPanel currentPanel;
	
	int level = 0;
	
	public virtual void Awake () {
		
	}
	
	public virtual void Start () {
		inited = true;
		
		buttonObject = this.gameObject;
		quadObject = (GUIQuadObj) buttonObject.GetComponent(typeof(GUIQuadObj));
		scene = (SceneManager)FindObjectOfType(typeof(SceneManager));
		currentPanel = (AboutPanel) GameObject.Find("UI/About").GetComponent(typeof(AboutPanel));
		level = 0; // current level being played
	}
	
	public virtual void Update () {
		if (alphaChange) {
			Color tempColor = quadObject.Tint;
			
			if (fadeDir == true) {
				tempColor.a -= fadeSpeed;
				if (tempColor.a <= 0) {
					tempColor.a = 0;
					fadeDir = false;
				}			
			} else {
				tempColor.a += fadeSpeed;
				if (tempColor.a >= 1.0f) {
					tempColor.a = 1.0f;
					fadeDir = true;
				}
			}
			
			quadObject.Tint = tempColor;	
		} else if (scaleChange) {
			
			// Scale grows by changeSpeed per frame up to scaleMax, then shrinks at 80% of that
			// speed to scaleMin, which ends one bounce.
			Vector2 scale = quadObject.Scale;
			
			// scale button smaller
			if (scaleDown == true) {
				scale -= new Vector2(1.0f, 1.0f) * changeSpeed * 0.8f;
				
				// scale is smaller than min size, refix scale
				if (scale.x <= scaleMin || scale.y <= scaleMin) {
					scale = new Vector2(1.0f, 1.0f) * scaleMin;
					scaleDown = false;
					scaleChange = false;	
				}
				
			// scale button bigger
			} else {
				scale += new Vector2(1.0f, 1.0f) * changeSpeed;
				
				// scale is bigger than max size, refix scale
				if (scale.x >= scaleMax || scale.y >= scaleMax) {
					scale = new Vector2(1.0f, 1.0f) * scaleMax;
					scaleDown = true;
				}
			}
			
			quadObject.Scale = scale;
			
			// Once SetScaleChange has set scaleMin to 0.95 or 0.9, a finished bounce restarts at
			// once, so it loops until onGUIDown clears scaleChange.
			if (scaleChange == false) {
				if (scaleMin == 0.95f || scaleMin == 0.9f) {
					scaleChange = true;
				} 
			}
			
		}
	}
	
	/// <summary>
	/// Alpha goes back to fully opaque whether the blink is switched on or off.
	/// </summary>
	public virtual void SetAlphaChange(bool enable){
		alphaChange = enable;
		
		Color tempColor = quadObject.Tint;
		tempColor.a = 1.0f;
		quadObject.Tint = tempColor;
	}
	
	/// <summary>
	/// Starts the bounce whatever enable is. Example: scale 1 plus 0.01 gives 1.01, which clamps to
	/// max 1, then it falls 0.008 per frame until 0.944 clamps to 0.95 after 7 frames; page 3
	/// deepens this to 0.9.
	/// </summary>
	public virtual void SetScaleChange(bool enable, int page){
		scaleChange = true;
		scaleMax = 1;
		scaleMin = 0.95f;
		quadObject.Scale = new Vector2 (1.0f, 1.0f);		
		changeSpeed = 0.01f;
		if ( page == 3){
			scaleMin = 0.90f;
		}
	}
	
	public virtual void SetButtonIndex(int _index){ 
		index = _index;
		
		
	}
	
	//On Gui Down
	public virtual void onGUIDown(Touch pTouch) {
		
		// A tap starts the scale animation, and the navigation cases below clear it again.
		if (pTouch.tapCount > 0) {
			scaleChange = true;	
		}
		 
		switch(index) {
			case 0: // back button
				// Tab 4 is the one case 6 selects; from there back returns to tab 0, and from any
				// other tab it leaves for main menu UI 0.
				if ((int)currentPanel.GetTab() == 4){
					currentPanel.SetTab(0);
					currentPanel.SetUI(4);	
				}else{
					scaleChange = false;
					currentPanel.AllVisible (false);
					currentPanel.GetMainMenu().SetUI(0);
					currentPanel.SetTutPage (0);
				}
				currentPanel.PlayTrack(2);
			break;
			case 1: // button1
				scaleChange = false;
				currentPanel.SetTab(0);
				currentPanel.SetUI(4);	
				currentPanel.PlayTrack(2);
			break;
			case 2: // button2
				scaleChange = false;
				currentPanel.SetTab(1);
				currentPanel.SetUI(4);	
				currentPanel.PlayTrack(2);	
			break;
			case 3: // button3
				scaleChange = false;
				currentPanel.SetTab(2);
				currentPanel.SetUI(4);	
				currentPanel.PlayTrack(2);	
			break;
			// Arrows step through ships on tab 1 and through tutorial pages on any other tab.
			case 5: // button arrow right
				if ((int)currentPanel.GetTab() == 1){
					currentPanel.SetShip(true);
				} else {
					currentPanel.SetTutPage(true);	
				}
				currentPanel.SetUI(4);
				currentPanel.PlayTrack(2);	
			break;
			case 4: // button arrow left
				if ((int)currentPanel.GetTab() == 1){
					currentPanel.SetShip(false);
				} else {
					currentPanel.SetTutPage(false);
				}
				currentPanel.SetUI(4);	
				currentPanel.PlayTrack(2);	
			break;
			case 6: // button4 
				scaleChange = false;
				currentPanel.SetTab(4);
				currentPanel.SetUI(4);	
				currentPanel.PlayTrack(2);	
			break;
			case 7: // website link in credits
				currentPanel.PlayTrack(2);	
				// On tab 4 this opens a web page; elsewhere it hides the panel and switches to
				// scene 2 with first play cleared.
				if ((int)currentPanel.GetTab() == 4){
					Application.OpenURL("http://m.studio.example/");
				}else{
					currentPanel.AllVisible (false);
					currentPanel.GetMainMenu().SetFirstPlay(false);
					currentPanel.GetMainMenu().SwitchScene(2);
				}
			break;
			
		}
	}
}
