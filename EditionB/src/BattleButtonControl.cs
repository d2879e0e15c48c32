/*
 * Animates one button of the battle panel and sends its presses to the BattlePanel found at
 * UI/Head2Head. Start caches the button's quad and the panel. Update runs either a repeating alpha
 * blink or a one-time pulse that grows to 1.25 and shrinks back to 1, and the blink takes
 * priority. onGUIDown maps the button index to a panel action. For index 0, a real tap only starts
 * the pulse, and the action runs when the pulse ends.
 */
using UnityEngine;

[System.Serializable]
public class BattleButtonControl : MonoBehaviour
{
	private	bool		inited;
	//	Material
	private	GUIQuadObj	quadObject;
	
	private	GameObject	buttonObject;
	
	/// <summary>
	/// Chooses the action in onGUIDown; it is set through SetButtonIndex.
	/// </summary>
	private int			index;
	
	private bool		alphaChange;
	/// <summary>
	/// true means the quad is currently fading out.
	/// </summary>
	private bool		fadeDir;
	private float		fadeSpeed = 0.15f;
	
	private bool		scaleChange;
	private bool		scaleDown;
	private float		changeSpeed = 0.07f;

	private SceneManager	scene;
	private BattlePanel		currentPanel;
	private int			level;
	
	public 	virtual void Awake ()
	{
	
	}
	
	public	virtual void	Start()
	{
		inited = true;
	
		buttonObject = gameObject;
		quadObject	 = buttonObject.GetComponent<GUIQuadObj> ();

		scene = (SceneManager)FindObjectOfType (typeof(SceneManager));
		currentPanel = GameObject.Find ("UI/Head2Head").GetComponent<BattlePanel> ();
		level = 0;
	}
	
	public	virtual void	Update()
	{
		Vector2 quadScale;
		Color quadColor;
		
		// Used as the value true when comparing fadeDir and scaleDown.
		bool fadeOut = true;				
		
		if (alphaChange)
		{
			quadColor = quadObject.Tint;
			
			if (fadeDir == fadeOut)
			{
				// At 0.15 a frame, fading from full alpha takes seven frames before the clamp to 0
				// and the switch in direction.
				quadColor.a -= fadeSpeed;		
				if (quadColor.a <= 0)
				{
					quadColor.a = 0;
					fadeDir = false;
				}
			}		
			else
			{
				quadColor.a += fadeSpeed;		
				if (quadColor.a >= 1.0f)
				{
					quadColor.a = 1.0f;
					fadeDir = true;
				}
			}
			quadObject.Tint = quadColor;
		}
		else if (scaleChange)
		{
			quadScale = quadObject.Scale;
			
			if (scaleDown == fadeOut)
			{
				// Shrinks at 0.8 times the growth speed, that is 0.056 a frame against 0.07.
				quadScale -= new Vector2 (1.0f, 1.0f) * changeSpeed * 0.8f;
				if (!(quadScale.x > 1.0f && quadScale.y > 1.0f))
				{
					quadScale = new Vector2 (1.0f, 1.0f);
					scaleDown = false;
					scaleChange = false;
				}
			}		
			else
			{
				quadScale += new Vector2 (1.0f, 1.0f) * changeSpeed;		
				if (quadScale.x >= 1.25f && quadScale.y >= 1.25f)
				{
					quadScale = new Vector2 (1.0f, 1.0f) * 1.25f;
					scaleDown = true;
				}
			}
			quadObject.Scale = quadScale;
		
			// When the back button's pulse ends, this runs its action. A default Touch has
			// tapCount 0, so onGUIDown skips its early return.
			if (scaleChange == false &&	index == 0)
			{
				onGUIDown (new Touch ());
			}
		}
	
	}

	/// <summary>
	/// Sets alpha back to 1 whether enabling or disabling, so a stopped blink leaves the quad
	/// opaque.
	/// </summary>
	public virtual void SetAlphaChange (bool enable)
	{
		alphaChange = enable;
		Color color = quadObject.Tint;
		color.a = 1.0f;
		quadObject.Tint = color;		
	}
	
	public	virtual void SetScaleChange (bool enable)
	{
		scaleChange = enable;	
	}
	
	public 	virtual void SetButtonIndex (int _index)
	{
		index = _index;
	}

	public virtual void onGUIDown (Touch pTouch)
	{	
		// A real tap starts the pulse; the back button waits for the pulse to end before it acts.
		if (pTouch.tapCount > 0)
		{
			scaleChange = true;
			if (index == 0)
				return;
		}
			
		currentPanel.PlayTrack (2);
		
		switch (index)
		{
			case 0: // Back
				currentPanel.GetMainMenu().SetUI (0);
				break;
						
			case 1: // Previous level
				currentPanel.SetLevel (false);
				break;
				
			case 2: // Next level
				currentPanel.SetLevel (true);
				break;
			
			case 3: // Fewer rounds
				currentPanel.SetTurn (false);
				// Label 6 shows the round count after the change.
				currentPanel.SetText (6, currentPanel.GetTurn () + " Rounds");		
				break;
			
			case 4: // More rounds
				currentPanel.SetTurn (true);
				currentPanel.GetTurn ();
				currentPanel.SetText (6, currentPanel.GetTurn () + " Rounds");		
				break;
			case 5: // Go!
	
				// Continues only when StageLock returns true. On the first play it opens main menu
				// UI 4; otherwise it switches to scene 2.
				if (currentPanel.GetMainMenu().FirstPlay())
				{
					if (currentPanel.StageLock())
					{
						currentPanel.activeMenu (false);

						currentPanel.GetMainMenu().SetUI (4);
					}
				}
				else
				{
					if (currentPanel.StageLock())
					{
						currentPanel.activeMenu (false);
						currentPanel.GetMainMenu().SwitchScene (2);
					}
				}
				break;
			case 6: // Switch
				currentPanel.SwitchView ();
				break;
			
			// Cases 7-10 go straight to levels 0, 3, 6 and 9.
			case 7:
				currentPanel.SetLevel (0);
				break;
			case 8:
				currentPanel.SetLevel (3);
				break;
			case 9:
				currentPanel.SetLevel (6);
				break;
			case 10:
				currentPanel.SetLevel (9);
				break;
		}
		
	}
}
