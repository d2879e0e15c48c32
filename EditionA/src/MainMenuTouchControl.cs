/*
 * Turns raw touches into main menu actions each frame. While MainMenuPanel reports the Option
 * screen, moves and releases go to OptionPanel. Otherwise a touch begin either dismisses the
 * splash or raycasts from the slide camera, and PickItem remembers a hit button, launches a bomb
 * on the water or ignores ships. When a touch ends with a button held, the hit goes to
 * MainMenuPanel.TouchOnButton, this component is disabled until SetUI re-enables it, and all seven
 * button animations return to idle.
 */
using UnityEngine;

public class MainMenuTouchControl : MonoBehaviour 
{
	private OptionPanel				menuOption							;
	
	private MainMenuPanel			mainMenuPanel;
	private MainMenuTouchControl	mainMenuTouchControl;
    private Bomb                    bomb;
	
	/// <summary>
	/// Set while a button hit is held; it blocks further picking until a touch ends.
	/// </summary>
	private bool					isHitButton = false;
	private int						leftStickTouchId;
	private Ray						ray;
	private Touch					touch;
	private RaycastHit				hitObject;
	private Camera					currentCamera;
	
	private	GameObject              waterSplash;
	
	private Animation[] buttonsAnimation;


	
	// Use this for initialization
	void Start () 
	{
		useGUILayout	= false;
		
		currentCamera = (Camera)GameObject.Find("Camera/SlideCamera").GetComponent(typeof(Camera));
        bomb = (Bomb)GameObject.Find("Resource/MenuBomb").GetComponent(typeof(Bomb));

		mainMenuPanel = (MainMenuPanel)GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel));
		mainMenuTouchControl = (MainMenuTouchControl)GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuTouchControl));
		menuOption = (OptionPanel)GameObject.Find("UI/MainMenu").GetComponent(typeof(OptionPanel));
		
		// The effects group is instantiated so an object named fx_waterripple can be found and
		// cloned. The group is destroyed afterwards, while the clone remains as the reusable
		// splash emitter.
		GameObject tmp = (GameObject)Instantiate(Resources.Load("PrefabGroup/FX/AllFX"));
		waterSplash = (GameObject)Instantiate(GameObject.Find("fx_waterripple"));
		waterSplash.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		waterSplash.transform.localRotation = Quaternion.identity;
		
		Destroy(tmp);
		
		// The index is the button ID minus one, in the order 1 to 7 that MainMenuPanel reads from
		// the parent names.
		buttonsAnimation = new Animation[7];
		
		buttonsAnimation[0] =  (Animation)GameObject.Find("menub_singleplayer").GetComponent(typeof(Animation));
		buttonsAnimation[1] =  (Animation)GameObject.Find("menub_head2head").GetComponent(typeof(Animation));
		buttonsAnimation[2] =  (Animation)GameObject.Find("menub_ranking").GetComponent(typeof(Animation));
		buttonsAnimation[3] =  (Animation)GameObject.Find("menub_options").GetComponent(typeof(Animation));
		buttonsAnimation[4]=  (Animation)GameObject.Find("menub_about").GetComponent(typeof(Animation));
		buttonsAnimation[5]=  (Animation)GameObject.Find("menub_quickplay").GetComponent(typeof(Animation));
		buttonsAnimation[6]=  (Animation)GameObject.Find("menub_full").GetComponent(typeof(Animation));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( mainMenuPanel.GetCurrentInterface() == MainMenuPanel.UI.Option )
		{
			UpdateOption();	
			return ;
		}
		
		UpdateMainMenu();
	}
	
	public void UpdateOption(){
	    int i=0;
	    // Began and Stationary touches are ignored on the Option screen.
	    while (i < DeviceInput.touchCount) {
			touch = DeviceInput.GetTouch(i);
	    
 			if (touch.phase == TouchPhase.Moved) 
			{
				menuOption.TouchOnOption(OptionPanel.Option.None, touch );
			} 
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				menuOption.SetLastAjust(OptionPanel.Option.None );
			}
		    i++;
		}
	}
	
	public void UpdateMainMenu()
	{
		int i=0;
		
		while (i < DeviceInput.touchCount) {
			touch = DeviceInput.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began) 
			{
				TouchBegin(touch);
			} 
			else if (touch.phase == TouchPhase.Moved) 
			{
				TouchMoved(touch);
			} 
			else if ( touch.phase == TouchPhase.Stationary) 
			{
				TouchStationary(touch);
			} 
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				TouchEnd(touch);
			}
		    i++;
		}
	}
	
	public void TouchBegin( Touch touch )
	{
		// The first touch while the splash is up only dismisses it and shows the logo, which also
		// shows the banner.
		if( mainMenuPanel.GetDrawSplash() )
		{
			mainMenuPanel.DrawSplash( false );
			mainMenuPanel.SetLogoVisible(true);
			return ;
		}
		ray = currentCamera.ScreenPointToRay( touch.position );
		PickItem();
	}
	
	public void TouchMoved( Touch touch )
	{
	}
	
	public void TouchStationary( Touch touch )
	{
	}
	
	public void TouchEnd( Touch touch )
	{
		// Any touch that ends or is cancelled while a hit is held sends that hit on, not only the
		// finger that made it.
		if(isHitButton == true)
		{
			isHitButton = false;
			
			// Disabling here stops Update until SetUI re-enables the component on one of its
			// transitions.
			mainMenuTouchControl.enabled = false;
			mainMenuPanel.TouchOnButton( hitObject );
			
			for(int i=0;i<7;i++)
			{
				buttonsAnimation[i].Play("idle");
				buttonsAnimation[i].wrapMode = WrapMode.PingPong;
			}
		}
	}
	
	public void PickItem()
	{
		if( isHitButton == true)
			return ;

		if( Physics.Raycast( ray, out hitObject) == true)
		{
			isHitButton = true;
		}

		if(isHitButton == false) return;

		if(hitObject.transform.gameObject.tag == "PlayerShip") {
			isHitButton = false;
			return;
		}

		if(hitObject.transform.gameObject.name == "watersurface_01") {
            // A bomb is dropped at the last read touch position only when none is active. Either
            // way the hit is released, so it never reaches TouchEnd.
            if (bomb.GetBombState() == Bomb.BombState.None) {
                bomb.InitMenuBomb(touch.position);
            }
            isHitButton = false;
			return;
		}

		// For a button hit, the press animation plays once, the ripple moves to the hit point and
		// emits, and the splash sound plays.
		hitObject.collider.GetComponent<Animation>().Play("down");
		hitObject.collider.GetComponent<Animation>().wrapMode = WrapMode.Once;
		
		waterSplash.transform.position = hitObject.point;
		waterSplash.particleEmitter.Emit();
		
		mainMenuPanel.PlayTrack( SoundManager.Track.Splash01 );
	}
}
