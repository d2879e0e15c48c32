/*
 * Animates one splash sound button and forwards its press to the Splash panel on UI/MainMenu. A
 * tap starts a scale pulse in Update. Only when the pulse finishes does the button call onGUIDown
 * again with a default Touch, whose tap count of zero sends its index to Splash.TouchOnSplash. An
 * optional alpha blink runs while SetAlphaChange has enabled it.
 */
using UnityEngine;

public class SplashButtonControl : MonoBehaviour
{
	private float fadeSpeed = 0.15f;
	private float changeSpeed = 0.05f;
	private GUIQuadObj quadObject;
	private GameObject buttonObject;
	private Splash.SplashButton index;
	
	private bool alphaChange = false;
	private bool fadeDir = false;
	private bool scaleChange = false;
	private bool scaleDown = false;
	private Vector2 scaleOriginal = new Vector2();
	
	private SceneManager scene;
	private Splash currentPanel;
	
	private int level = 0;

	void Awake()
	{
		useGUILayout = false;
	}
	
	void Start()
	{
		buttonObject = gameObject;
			quadObject = buttonObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			currentPanel = GameObject.Find("UI/MainMenu").GetComponent(typeof(Splash)) as Splash;
			scaleOriginal = quadObject.Scale;
	}
	
	void Update()
	{
		//GUIQuadRenderer 에서 update가 안되는 관계로,
		if(alphaChange)
		{
			Color tempColor = quadObject.Tint;
			if(fadeDir)
			{
				tempColor.a -= fadeSpeed;
				if(tempColor.a <= 0f)
				{
					tempColor.a = 0f;
					fadeDir = false;
				}
			}
			else if(!fadeDir)
			{
				tempColor.a += fadeSpeed;
				if(tempColor.a >= 1f)
				{
					tempColor.a = 1f;
					fadeDir = true;
				}
			}
			quadObject.Tint = tempColor;
		}
		if(scaleChange)
		{
			Vector2 tempScale = quadObject.Scale;
			if(scaleDown)
			{
				// Steps are per frame, not timed. From scale 1, the pulse grows by 0.05 of the
				// original each frame up to a clamped 1.25. It then shrinks by 0.04 each frame
				// until it reaches or passes the original, and snaps back to it.
				tempScale -= new Vector2(1f,1f)*changeSpeed*0.8f;
				if(tempScale.x <= scaleOriginal.x*1f || tempScale.y <= scaleOriginal.y*1f)
				{
					tempScale = new Vector2(scaleOriginal.x,scaleOriginal.y);
					scaleDown = false;
					scaleChange = false;
				}
			}
			else
			{
				tempScale += new Vector2(scaleOriginal.x,scaleOriginal.y)*changeSpeed;
				if(tempScale.x >= scaleOriginal.x*1.25f || tempScale.y >= scaleOriginal.y*1.25f)
				{
					tempScale = new Vector2(scaleOriginal.x,scaleOriginal.y)*1.25f;
					scaleDown=true;
				}
			}
			quadObject.Scale = tempScale;
			// Re-entering onGUIDown with a zero tap count is what delivers the press to Splash
			// once the pulse has ended.
			if(!scaleChange)
			{
				onGUIDown(new Touch());
			}
		}
	}
	
	public void SetAlphaChange(bool enable)
	{
		alphaChange = enable;
		Color tempColor = quadObject.Tint;
		// Alpha is reset to 1 whether the blink is being switched on or off, so a stopped button
		// is left fully opaque.
		quadObject.Tint = new Color(tempColor.r,tempColor.g,tempColor.b,1);
	}
	
	public void SetButtonIndex(Splash.SplashButton _index)
	{
		index = _index;
	}
	
	public void onGUIDown(Touch pTouch)
	{
		if(pTouch.tapCount > 0)
		{
				scaleChange = true;
		}
		else
			switch(index)
			{
				case Splash.SplashButton.SoundOn: //사운드
					currentPanel.TouchOnSplash(index);
					break;
				case Splash.SplashButton.SoundOff: //사운드
					currentPanel.TouchOnSplash(index);
					break;
			}
	}
}
