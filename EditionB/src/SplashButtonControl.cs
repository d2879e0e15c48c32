/*
 * Drives one of the splash screen's sound buttons: a tap plays a grow-and-shrink bounce, and the
 * button's index goes to Splash.TouchOnSplash only when the bounce ends. Each frame, Update runs
 * either an alpha pulse or the bounce. The pulse takes priority whenever SetAlphaChange has turned
 * it on, so a tap does not bounce while the button is pulsing. Splash sets the index through
 * SetButtonIndex, and Start must run before SetAlphaChange or Update can use the cached quad.
 */
using UnityEngine;

#pragma warning disable 109
#pragma warning disable 114

[System.Serializable]
public class SplashButtonControl : MonoBehaviour {
    private bool inited;
    private GUIQuadObj quadObject;
    private GameObject buttonObject;
    private int index;
    private bool alphaChange;
    private bool fadeDir;
    private float fadeSpeed = 0.15f;
    private bool scaleChange;
    private bool scaleDown;
    private float changeSpeed = 0.05f;
    private SceneManager scene;
    private Splash currentPanel;
    private int level;
    public virtual void Awake() {
    }
	
	public virtual void Start() {
        inited = true;
        buttonObject = this.gameObject;
        quadObject = buttonObject.GetComponent<GUIQuadObj>();
        currentPanel = GameObject.Find("UI/Splash").GetComponent<Splash>();
	}
	
	public virtual void Update() {
        bool dir = true;
        if (alphaChange) {
            Color c = quadObject.Tint;
            // Alpha moves 0.15 per frame, so one full sweep between 0 and 1 takes about seven
            // frames.
            if (fadeDir == dir) {
                c.a -= fadeSpeed;
                if (c.a <= 0) {
                    c.a = 0;
                    fadeDir = false;
                }
            } else {
                c.a += fadeSpeed;
                if (c.a >= 1.0f) {
                    c.a = 1.0f;
                    fadeDir = true;
                }
            }
            quadObject.Tint = c;
        } else if (scaleChange) {
            Vector2 v2 = quadObject.Scale;
            if (scaleDown == dir) {
                // The shrink runs at 80% of the grow rate. Growing 0.05 per frame takes the scale
                // from 1 to 1.25 in about five frames, and shrinking 0.04 per frame takes about
                // seven more before the scale passes 1 and is snapped back.
                v2 -= new Vector2(1, 1) * changeSpeed * 0.8f;
                if (v2.x <= 1.0f || v2.y <= 1.0f) {
                    v2 = new Vector2(1, 1);
                    scaleDown = false;
                    scaleChange = false;
                }
            } else {
                v2 += new Vector2(1, 1) * changeSpeed;
                // Once the scale reaches 1.25 it is held there and the shrink starts.
                if (v2.x >= 1.25f && v2.y >= 1.25f) {
                    v2 = new Vector2(1, 1) * 1.25f;
                    scaleDown = true;
                }
            }
            quadObject.Scale = v2;
            if (!scaleChange)
                onGUIDown(new iPhoneTouch());                
        }
	}
	
	/// <summary>
	/// Sets alpha to 1 whether the pulse is being turned on or off, so a stopped button is left
	/// fully visible.
	/// </summary>
	public virtual void SetAlphaChange(bool enable) {
        alphaChange = enable;
        Color c = quadObject.Tint;
        c.a = 1;
        quadObject.Tint = c;
	}
	
	public virtual void SetButtonIndex(int _index) {
        index = _index;
	}
	
	public virtual void onGUIDown(iPhoneTouch pTouch) {
        // A positive tapCount only starts the bounce, and the index reaches Splash later, from
        // Update, once the bounce is over. Indices other than 0 and 1 are ignored.
        if (pTouch.tapCount > 0) {
            scaleChange = true;
        } else {
            switch (index) {
                 case 0:
                     currentPanel.TouchOnSplash(index);
                     break;
                 case 1:
                     currentPanel.TouchOnSplash(index);
                     break;
                 default:
                     break;
            }        
        }
	}
	public virtual void Main () {}
}
