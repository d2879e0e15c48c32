/*
 * Animates one ranking-screen button and carries out its action when it is touched. SetButtonIndex
 * picks the action: 0 goes back to the main menu, 1 and 2 choose a tab, and 3 and 4 set the medal
 * flag, each of 1 to 4 then showing ranking view 5. Update either pulses the alpha or plays a
 * bounce from scale 1 up to 1.25 and back, and the pulse takes precedence.
 */
using UnityEngine;

[System.Serializable]
public class RankingButtonControl : UnityEngine.MonoBehaviour
{
	bool inited = false;
    GUIQuadObj quadObject;
    GameObject buttonObject;
    int index;
    
    bool alphaChange;
    bool fadeDir;
    float fadeSpeed = 0.15f;
    
    bool scaleChange;
    bool scaleDown;
    float changeSpeed = 0.07f;
    
    SceneManager scene;
    RankingPanel currentPanel;
    int level;
    
	public RankingButtonControl()
	{
	}
	
	public virtual void Awake()
	{
	}
	
	/// <summary>
	/// References are cached here, so SetAlphaChange and the animations in Update need Start to
	/// have run first.
	/// </summary>
	public virtual void Start()
	{
		inited = true;
        buttonObject = gameObject;
        quadObject = buttonObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        scene = FindObjectOfType(typeof(SceneManager)) as SceneManager;
        currentPanel = GameObject.Find("UI/Ranking").GetComponent(typeof(RankingPanel)) as RankingPanel;
        level = 0;
	}
	
	public virtual void Update()
	{
		if (alphaChange)
		{
			Color tempColor = quadObject.Tint;
			if (fadeDir == true)
			{
				tempColor.a = tempColor.a - fadeSpeed;
            
				if (tempColor.a <= 0)
				{
					tempColor.a = 0;
					fadeDir = false;
				}
			} else {
				tempColor.a = tempColor.a + fadeSpeed;
				if (tempColor.a >= 1)
				{
					tempColor.a = 1;
					fadeDir = true;
				}
			}
			    
			quadObject.Tint = tempColor;			
		} else if (scaleChange) {
			// Growing at 0.07 per frame reaches 1.25 in four frames (1.28 is clamped); shrinking
			// at 0.056 takes five frames to get back to 1.
			Vector2 tempScale = quadObject.Scale;
			if (scaleDown == true)
			{
				tempScale -= new Vector2(1,1) * changeSpeed * 0.8f;
            
				if (tempScale.x <= 1 && tempScale.y <= 1)
				{
					tempScale = new Vector2(1,1);
					scaleDown = false;
                	scaleChange = false;
				}
			} else {
				tempScale += new Vector2(1,1) * changeSpeed;
            
				if (tempScale.x >= 1.25f && tempScale.y >= 1.25f)
				{
					tempScale = new Vector2(1.25f, 1.25f);
					scaleDown = true;
				}
			}
			
			quadObject.Scale = tempScale;
			// When the back button's bounce ends, its action runs through a default touch with tap
			// count 0, which skips the early return in onGUIDown.
			if (!scaleChange && index == 0)
				onGUIDown(new iPhoneTouch());
		}
	}
	
	/// <summary>
	/// Alpha is reset to 1 whether the pulse is enabled or disabled, so a stopped pulse leaves the
	/// button opaque.
	/// </summary>
	public virtual void SetAlphaChange(bool enable)
	{
		alphaChange = enable;
		Color tempColor = quadObject.Tint;
		tempColor.a = 1;
		quadObject.Tint = tempColor;
	}
	
	public virtual void SetButtonIndex(int _index)
	{
		 index = _index;
	}

	public virtual void onGUIDown(iPhoneTouch pTouch)
	{
		// A real tap starts the bounce; the back button waits for it to finish, the others act at
		// once, and tabs 1 and 2 cancel it.
		if (pTouch.tapCount > 0)
		{
			scaleChange = true;
			if (index == 0) return;
		}
		
		currentPanel.PlayTrack(2);
		switch(index)
		{
		case 0:
			currentPanel.GetMainMenu().SetUI(0);
		break;
		case 1:
			scaleChange = false;
			currentPanel.SetTab(0);
			currentPanel.SetUI(5);
		break;
		case 2:
			scaleChange = false;
			currentPanel.SetTab(1);
			currentPanel.SetUI(5);
		break;
		case 4:
			currentPanel.SetMedal(true);
			currentPanel.SetUI(5);
		break;
		case 3:
			currentPanel.SetMedal(false);
			currentPanel.SetUI(5);
		break;		
		}
	}

	public virtual void Main() {}
}
