/*
 * Animates and handles a tappable quad, and shows or hides a popup built from scene quads and
 * text. LiscenseButtonControl reads its GUIQuadObj in Start, then each frame either pulses the
 * quad's alpha or plays a one-shot grow-and-shrink. A tap starts the scale animation, and when
 * that animation ends, onGUIDown runs again with a default Touch. LiscensePopup finds its parts by
 * scene path once and keeps them hidden, and activeMenu toggles them together with their localized
 * text.
 */
using UnityEngine;

public class LiscenseButtonControl : MonoBehaviour
{
	private float 			fadeSpeed							= 0.15f						;
	private float 			changeSpeed							= 0.05f						;

	/// <summary>
	/// Captured in Start; the scale animation grows from this size and settles back to it.
	/// </summary>
	private 	Vector2				scaleOriginal 						= new Vector2 ();

	private 	GUIQuadObj				quadObject;
	private 	GameObject					buttonObject;
	private 	Splash.SplashButton					index;		
	private bool				alphaChange							= false						;
	private bool				fadeDir								= false						;
	private bool				scaleChange							= false						;
	private bool				scaleDown							= false						;

	// Prevent Touch Fast!
	private float m_lastTouchTime = 0;
	
	private int					level;
	private int					i;
	
	void Awake()
	{
		useGUILayout = false;
	}
	void Start () {

		buttonObject = this.gameObject;
		quadObject =  (GUIQuadObj)buttonObject.GetComponent(typeof(GUIQuadObj));
		scaleOriginal = quadObject.Scale;
	}
	
	// Update is called once per frame
	void Update () {
		// The alpha pulse takes priority: while it is on, the scale animation does not advance.
		if( alphaChange)
		{
			Color changeTint  = quadObject.Tint;
			
			// At 0.15 per frame, alpha falls from 1 to 0.1 after six frames and clamps to 0 on the
			// seventh, then climbs back the same way, so one full cycle takes fourteen frames.
			if (fadeDir){
				changeTint.a -= fadeSpeed;
				if (changeTint.a <= 0.0f){
					changeTint.a = 0.0f;
					fadeDir = false;
				}	
			}
			else{
				changeTint.a += fadeSpeed;
				if (changeTint.a >= 1.0f){
					changeTint.a = 1.0f;
					fadeDir = true;
				}	
			}
			quadObject.Tint = changeTint;
		}
		else if( scaleChange)
		{
			Vector2	  changeScale = quadObject.Scale;
			
			if (scaleDown){
				// Shrinking subtracts a fixed 0.04 (0.05 × 0.8) from both axes each frame,
				// whatever the original size. Once either axis reaches the original, the original
				// is restored exactly and the animation ends.
				changeScale -= new Vector2(1.0f,1.0f) * changeSpeed * 0.80f ;
				if( changeScale.x <= scaleOriginal.x*1.0f || changeScale.y <= scaleOriginal.y*1.0f ){
					changeScale = new Vector2(scaleOriginal.x,scaleOriginal.y);
					scaleDown = false;
					scaleChange = false;
				}		
			}
			else{
				// Growing adds 5% of the original size per frame. When the check passes, the scale
				// is pinned at 1.25 times the original and the direction flips to shrinking.
				changeScale += new Vector2(scaleOriginal.x,scaleOriginal.y) * changeSpeed;
				if( changeScale.x <= scaleOriginal.x*1.25f || changeScale.y <= scaleOriginal.y*1.25f ){
					changeScale = new Vector2(scaleOriginal.x,scaleOriginal.y) * 1.25f;
					scaleDown = true;
				}	
			}
			quadObject.Scale = changeScale;
			// Once the shrink completes, onGUIDown is called with a default Touch, whose tapCount
			// is 0. It therefore takes the quit branch, unless the call falls within 0.2 s of the
			// previous accepted one.
			if( !scaleChange ) onGUIDown( new Touch() );
		}
	}
	
	/// <summary>
	/// Starting or stopping the pulse resets alpha to fully opaque. If fadeDir is false, the next
	/// pulse frame overshoots to 1.15, clamps to 1 and turns to fading down.
	/// </summary>
	public void SetAlphaChange( bool enable)
	{
		alphaChange = enable ;
		Color temp = quadObject.Tint;
		quadObject.Tint = new Color(temp.r,temp.g,temp.b,1.0f) ;
	}
	public void SetButtonIndex( Splash.SplashButton _index )
	{
		index = _index;
	}
	public void	onGUIDown( Touch pTouch ){
		
		// prevent touch fast!!
		if (Time.time - m_lastTouchTime < 0.2f) return;
		// Calls less than 0.2 s after the previous accepted one are ignored; the timestamp only
		// updates for accepted calls.
		m_lastTouchTime = Time.time;
		
		// A real tap starts the scale animation; a touch with no taps quits the application.
		if( pTouch.tapCount > 0 )
		{
			scaleChange = true;
		}
		else
		{
			Application.Quit();
		}
	}
}

public class LiscensePopup : MonoBehaviour
{
	private 	GUIQuadObj				popup1								= null		;
	private 	GUIQuadObj				popup2								= null		;
	private 	GUIQuadObj				popup3								= null		;
	private 	GUIQuadObj				popup4								= null		;
	
	private 	GUIQuadObj				rightButton							= null		;
	
	private 	GUIQuadObj				greyLine1;
	private 	GUIQuadObj				greyLine2;
	
	private 	GUITextObj				fontCopyright;
	private 	GUITextObj				fontYes;
	
	/// <summary>
	/// Static, so every instance shares it; InitUI is guarded by it from both Awake and Start.
	/// </summary>
	private		static	bool			inited			= false;
	
	void Awake()
	{
		useGUILayout = false;	
		
		if( inited == false ) InitUI();
	}
	
	// Use this for initialization
	void Start () {
		if( inited == false ) InitUI();
	}
	
	/// <summary>
	/// Shows or hides the four background quads and the button together. When shown, the text is
	/// filled from TextBuilder at its stored position; when hidden, the text is emptied.
	/// </summary>
	public void activeMenu(bool enable)
	{
		popup1.Visible = enable;
		popup2.Visible = enable;
		popup3.Visible = enable;
		popup4.Visible = enable;
		rightButton.Visible = enable;
			
		if(enable)
		{
			fontCopyright.Text = TextBuilder.GetText(TextBuilder.TEXT_STRING.POPUP_COPYRIGHT);
			fontCopyright.Location = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.POPUP_COPYRIGHT);
			fontYes.Text = TextBuilder.GetText(TextBuilder.TEXT_STRING.POPUP_YES);
			fontYes.Location = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.POPUP_YES);
		}
		else
		{
			fontCopyright.Text = string.Empty;
			fontYes.Text = string.Empty;	
		}
	}
	public void InitUI(){
		
		// Set before the lookups. Each path must exist in the scene, because GameObject.Find
		// returns null otherwise and the following GetComponent call would throw.
		inited = true;
		
	 	// popup
		popup1 = (GUIQuadObj)GameObject.Find("UI/Popup/BG").GetComponent(typeof(GUIQuadObj));
		popup1.Visible = false;
		popup2 = (GUIQuadObj)GameObject.Find("UI/Popup/BG_mirror").GetComponent(typeof(GUIQuadObj));
		popup2.Visible = false;
		popup3 = (GUIQuadObj)GameObject.Find("UI/Popup/BG_upper").GetComponent(typeof(GUIQuadObj));
		popup3.Visible = false;
		popup4 = (GUIQuadObj)GameObject.Find("UI/Popup/BG_uppermirror").GetComponent(typeof(GUIQuadObj));
		popup4.Visible = false;
		
		// Button
		rightButton = (GUIQuadObj)GameObject.Find("UI/Popup/MainButton").GetComponent(typeof(GUIQuadObj));
		rightButton.Visible = false;
		
		fontCopyright = (GUITextObj)GameObject.Find("UIFont/Popup/Copyright").GetComponent(typeof(GUITextObj));
		fontYes = (GUITextObj)GameObject.Find("UIFont/Popup/Yes").GetComponent(typeof(GUITextObj));
	}
	
}
