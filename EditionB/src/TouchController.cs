using System;
using UnityEngine;

[Serializable]
public class TouchController : MonoBehaviour
{
	public int touchZoneWidth = 60;
	public int touchZoneHeight = 60;

	private ShipController shipController;
	private MainCamera mainCamera;
	private CameraController cameraController;
	private SceneManager scene;
	private InGamePanel inGamePanel;        
	private SoundManager soundManager;     
	
	public GUIText guiTextComponent;
	public GUIText actionCommand;    
	
	private bool lastState;
	private bool scriptEnable = true;
	
	private bool isPickUpShip;
	private bool pickMoveShip;

	private bool checkTouch = true;
	private RaycastHit hitObject;

	private Vector3 targetPosition = new Vector3(0,0,0);
	private Camera currentCamera;
	private Ray ray;
	private Touch touch;
	private float touchPointDist;
	private Vector3 camMove;
	private float zoomScale = 0.05f;
	private int touchPanRange = 10;
	private int touchZoomRange = 10;
	private TouchAction action = TouchAction.None;
	private bool keepMoving = false;
	private int actionCount;
	
	private Rect[] keyboardArea;
	private Vector2 keyBoard01Pos = new Vector2(70, 200);
	private Vector2 keyBoard02Pos = new Vector2(40, 165);
	private Vector2 keyBoard03Pos = new Vector2(70, 130);
	private Vector2 keyBoard04Pos = new Vector2(100, 95);

	private TouchHandler touchHandler;
	
	public virtual void Start()
	{
		var go = GameObject.Find("TouchHandler");
		touchHandler = (object)go as TouchHandler;
		
		cameraController = (CameraController) GameObject.Find("GameScript/Camera").GetComponent(typeof(CameraController));
		currentCamera = cameraController.GetCurrentCamera();

		mainCamera = (MainCamera) GameObject.Find("GameScript/Camera").GetComponent(typeof(MainCamera));
		scene = (SceneManager) GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
		inGamePanel = (InGamePanel) GameObject.Find("InGameUI").GetComponent(typeof(InGamePanel));     
#if CLASSIC
		soundManager = (SoundManager) GameObject.Find("GameScript").GetComponent(typeof(SoundManager));     
#else
		soundManager = SoundManager.GetInstance();
#endif

		camMove = new Vector3(0,0,0.2f);
		lastState = scriptEnable;
		
		// There are 36 keys: ten digits, then the rows of 10, 9 and 7 letters, indexed in the same
		// order KeyMapping uses. Rects use GUI coordinates with y measured from the top, so each
		// row is placed at Screen.height minus its offset, and key positions are fixed when Start
		// runs.
		keyboardArea = new Rect[36];
		
		for(var i=0;i<10;i++)
		{
			// For example, key 3 of the digit row starts at x = 70 - 14 + 3 * 35.5 = 162.5.
			keyboardArea[i] = new Rect(keyBoard01Pos.x-14+i*35.5f, Screen.height-keyBoard01Pos.y, 33, 33);
		}
		for(var i=10;i<20;i++)
		{
			keyboardArea[i] = new Rect(keyBoard02Pos.x-5+(i-10)*41, Screen.height-keyBoard02Pos.y, 37, 33);			
		}

		for(var i=20;i<29;i++)
		{
			keyboardArea[i] = new Rect(keyBoard03Pos.x-10+(i-20)*42.2f, Screen.height-keyBoard03Pos.y, 37, 33);			
		}
		
		for(var i=29;i<36;i++)
		{
			keyboardArea[i] = new Rect(keyBoard04Pos.x-10+(i-29)*42.5f, Screen.height-keyBoard04Pos.y, 37, 33);			
		}
	}
	
	public virtual void SaveLastState()
	{
		lastState = enabled;
	}
	
	public virtual void RestoreLastState()
	{
		enabled = lastState;
	}
	
	public virtual void Enable(bool enable)
	{
		print("control "+ enable);
		scriptEnable = enable;
	}
	
	public virtual void Update()
	{               
		// Enable only changes scriptEnable, while SaveLastState and RestoreLastState work on the
		// component's enabled flag instead.
		if( !scriptEnable )
			return;
		
		// While paused, touches go to the pause handling only, not to the options or the game.
		if( inGamePanel.GetPause() )
		{
			UpdatePause();
		}
	
		else if( inGamePanel.GetOptionEnable() != 0 )
		{
			UpdateOption();
		} 
		else
		{
			UpdateInGame();
		}   
	}           

	public virtual void UpdatePause()
	{
		var count = Input.touchCount;
		
		for(var i=0; i<count; i++)
		{
			touch = Input.GetTouch(i);
			
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				scene.StopPause();
			}
		}          
	}
	
	public virtual void UpdateOption()
	{
		var count = Input.touchCount;
		
		for(var i=0;i<count;i++)
		{
			touch = Input.GetTouch(i);
			
			if(touch.phase == TouchPhase.Moved)
			{
				inGamePanel.TouchOnOption(-1, touch);                        
			}     
			else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				inGamePanel.SetLastAjust(-1);
			}                 
		}                                   
	}
	
	public virtual void UpdateInGame()
	{
		var count = Input.touchCount;
		// action is reset each frame, so TouchBegin and TouchEnd only see the gesture found
		// earlier in this same frame.
		action = TouchAction.None;
		
		for(var i=0; i<count; i++)
		{
			touch = Input.GetTouch(i);
            
			if( touch.phase == TouchPhase.Began ) 
			{
	   		    TouchBegin(touch);

		        cameraController.FreezeCamMovement();
		        keepMoving = false;
		        // The starting pinch distance is recorded once the second finger begins, as the
		        // baseline for TwoTipsTouch.
		        if(count==2&&i==1)
		        	touchPointDist = CalDistance (Input.GetTouch(0).position,Input.GetTouch(1).position);            					
			} 
			else if( touch.phase == TouchPhase.Moved ) 
			{
				TouchMoved(touch);
				if( AllowCamMove() )
				{             
					// The two-finger gesture is judged once per frame, when the second touch is
					// handled.
					if( Input.touchCount == 2 && i ==1)
					{             
						action = TwoTipsTouch();
						if(action == TouchAction.Pan)
						{
							camMove.z = touch.deltaPosition.x;
							keepMoving = true;
							cameraController.setRotate(cameraController.GetCurrentCameraIndex(), (int)camMove.z);
						}
						else if (action == TouchAction.Zoom)
						{
							keepMoving = true;
							cameraController.setMoveValue(cameraController.GetCurrentCameraIndex(), camMove);
						}
					}
					else if(Input.touchCount == 1 && !keepMoving)
					{             
						camMove.x = touch.deltaPosition.x;
						camMove.y = touch.deltaPosition.y;
						
						if (scene.inGameState == GameState.AttackShip)
						{
							// In the attack state the drag direction is reversed.
							camMove.x = -camMove.x;
							camMove.y = -camMove.y;
						}
						
						camMove.z = 0;
						cameraController.setMoveValue(cameraController.GetCurrentCameraIndex(), camMove);
						if(camMove!=Vector3.zero)
							action = TouchAction.Move;
					}
				}
			} 
			else if( touch.phase == TouchPhase.Stationary ) 
			{
				TouchStationary(touch);
			} 
			else if( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ) 
			{
				if( Input.touchCount == 1 )
					keepMoving = false;
				TouchEnd(touch);
				action = TouchAction.None;
			}
		}              
	}                
	
	public virtual void TouchBegin(Touch touch)
	{            
	        guiTextComponent.text = string.Empty;
            
	        var currentState = scene.inGameState;
	        
	        if( currentState == GameState.SetUp || currentState == GameState.Playing )
	        {
	            ray = currentCamera.ScreenPointToRay(touch.position);

	                // A ship is only picked when none is targeted, no gesture is running and the
	                // camera is not lerping.
	                if(scene.GetTargetShip() == null && action == TouchAction.None && cameraController.GetLerping() == false ) 
	                    PickShip();
	        }
	        else if( currentState == GameState.TargetShipMove || currentState == GameState.TargetShipFull || currentState == GameState.MoveShip || currentState == GameState.AttackShip )
	        {
	        }
	        else if( currentState == GameState.InputName )
	        {
	        	TouchOnKeyboard(touch.position);
	        }                   
	}   
	
	public virtual void TouchMoved(Touch touch)
	{
		var currentState = scene.inGameState;
		
		if( currentState == GameState.SetUp )
		{
		}    
		else if( currentState == GameState.Playing )
		{
		}    
		else if( currentState == GameState.TargetShipFull )
		{
		} 
		else if( currentState == GameState.MoveShip )
		{
			if(scene.GetTargetShip() != null)
			{                               
				Vector2 value = new Vector2();
				
				value.x = Mathf.RoundToInt(touch.deltaPosition.x);
			    value.y = Mathf.RoundToInt(touch.deltaPosition.y);
			
			    var prePos = cameraController.GetCurrentCamera().transform.position;
			    
			    // The finger delta is pushed through the camera's own axes and the camera is then
			    // put back, turning a screen drag into a world X/Z offset that follows the
			    // camera's heading.
			    cameraController.GetCurrentCamera().transform.Translate(Vector3.forward*touch.deltaPosition.y);
			    cameraController.GetCurrentCamera().transform.Translate(Vector3.right*touch.deltaPosition.x);
			    
			    value.x = cameraController.GetCurrentCamera().transform.position.x - prePos.x;
			    value.y = cameraController.GetCurrentCamera().transform.position.z - prePos.z;
			    
			    cameraController.GetCurrentCamera().transform.position = prePos;
			       
		        // The world offset is scaled to a fifth before it is passed on as the drag amount.
		        value *= 0.2f;  			    
		        
		        shipController.DragShip(value);                    
		    }
		}    
		else if( currentState == GameState.AttackShip )
		{
		}  
		else if( currentState == GameState.InputName )
		{
        	// The key was typed when the touch began; a finger that moves on it types nothing more.
		}             	
	}   
		     
	public virtual void TouchStationary(Touch touch)
	{
		var currentState = scene.inGameState;
		
		if( currentState == GameState.SetUp )
		{
		}    
		else if( currentState == GameState.Playing )
		{
		}
		else if( currentState == GameState.TargetShipFull )
		{
		}  
		else if( currentState == GameState.MoveShip )
		{  
		}
	}   
	
	public virtual void TouchEnd(Touch touch)
	{
		var currentState = scene.inGameState;
	    
		if( currentState == GameState.SetUp || currentState == GameState.Playing )
		{
		    ray = currentCamera.ScreenPointToRay(touch.position);
		    if( action == TouchAction.None && cameraController.GetLerping() == false) 
		        PickShip();
		}
		else if( currentState == GameState.TargetShipMove )
		{
		}
		else if( currentState == GameState.TargetShipFull )
		{
		
		}
		else if( currentState == GameState.MoveShip )
		{
			if(scene.GetTargetShip() != null)
			{
				// A zero drag is sent when the finger lifts, so the ship is not left with the last
				// movement.
				shipController.DragShip(new Vector2(0,0));                
			}
			pickMoveShip = false;
		}
		else if( currentState == GameState.AttackShip )
		{
			cameraController.FreezeCamMovement();
		}      	
	}
	
	public virtual bool AllowCamMove()
	{
		return (scene.inGameState == GameState.SetUp || scene.inGameState == GameState.Playing || scene.inGameState == GameState.AttackShip);
	}
	
	public virtual void PickShip()
	{
		// The previous hit is kept so that a ship is picked only when the same hit is seen twice,
		// for example at touch begin and again at touch end.
		var hitObjectTmp = hitObject;
		
		if( Physics.Raycast( ray.origin, ray.direction, out hitObject, Mathf.Infinity, 1 << LayerMask.NameToLayer("WorldCollision")) )
		{
			// Phases start at 0, so phase 0 matches objects tagged Player1Ship.
			var playerNum = (scene.GetCurrentPhase()+1);
			
			if( hitObject.collider != null && (hitObject.collider).gameObject.tag == "Player" + playerNum + "Ship" )
			{
				if(	hitObjectTmp.collider == hitObject.collider )	
					isPickUpShip = true;
			}
		}
	
		if(isPickUpShip)
        {
        	cameraController.FreezeCamMovement();
			isPickUpShip = false;
        	scene.SetTargetShip( hitObject.collider.gameObject );
			
			// Picking during setup enters ship movement; picking during play enters full
			// targeting.
			if( scene.inGameState == GameState.SetUp ) 
			{
				scene.SetGameState(GameState.TargetShipMove);                              
			}
			else
			{
				scene.SetGameState(GameState.TargetShipFull);
			}
			
			shipController = (ShipController)scene.GetTargetShip().GetComponent(typeof(ShipController));		
			soundManager.PlayTrack(4);               
            cameraController.SetShipCam(scene.GetTargetShip(), true );
		}
	}
	
	public virtual void SetTargetPosition(Vector3 position)
	{
		targetPosition = position;
	}
	
	public virtual void CheckActionButton()
	{                                   
	}
	    
	public virtual void WaitAndPrint(float waitTime)
	{                                       
	} 
	
	public virtual TouchAction TwoTipsTouch()
	{
		var actioned = TouchAction.None;
		var touch1 = Input.GetTouch(0);
		var touch2 = Input.GetTouch(1);

		float touchPointDis;
		bool deltaMoveDirection;
	
		touchPointDis = CalDistance(touch1.position,touch2.position);	
		// The fingers count as moving together when the x deltas, or the y deltas, have the same
		// sign.
		deltaMoveDirection = (touch1.deltaPosition.x * touch2.deltaPosition.x > 0 || touch1.deltaPosition.y * touch2.deltaPosition.y > 0);

		// A pan is reported when the fingers spread apart by less than touchPanRange pixels, which
		// also covers any amount of pinching in; the camera move is cleared because the caller
		// rotates using the x delta.
		if((touchPointDis-touchPointDist < touchPanRange)&& deltaMoveDirection)
		{
			actioned = TouchAction.Pan;
			touchPointDist = touchPointDis;
			camMove = new Vector3(0,0,0);
			
			return actioned;
		}
		else 
		{
			// A zoom needs the fingers to move in opposite directions, or not at all, on each axis.
			bool deltaMoveCloser =  (touch1.deltaPosition.x * touch2.deltaPosition.x <= 0 && touch1.deltaPosition.y * touch2.deltaPosition.y <= 0);				
			if(touchPointDis > touchZoomRange)
			{
				if(deltaMoveCloser && actioned == TouchAction.None)
				{	
					camMove = new Vector3(0,0,0);
					// The zoom step grows with the finger spread: at 200 pixels apart it is 0.05 *
					// 200 = 10, negative when the fingers close.
					if(touchPointDis > touchPointDist)
		        		camMove.z = zoomScale*touchPointDis;
		            else if(touchPointDis < touchPointDist)
		            	camMove.z = zoomScale*touchPointDis*-1;
					actioned = TouchAction.Zoom;       
				}			
			}
			// The baseline distance is updated on every non-pan frame as well, so each zoom step
			// compares against the previous frame.
			touchPointDist = touchPointDis;
				
			return actioned;				
		}		
	}
	
	public virtual void TouchOnKeyboard(Vector2 touchPos)
	{	
		var keyName = string.Empty;
		var touchPosition = new Vector2(touchPos.x, Screen.height-touchPos.y);
		// If key rects overlap, the highest matching index wins; a touch that hits no key still
		// sends an empty string to AddString.
		for(var i = 0; i<36; i++)
		{
			if(keyboardArea[i].Contains(touchPosition))
			{	
        		keyName = KeyMapping(i);
			}
		}
		
		inGamePanel.AddString(keyName);
	}
	
	public virtual string KeyMapping(int index)
	{
		var keyName = string.Empty;
		
		switch(index)
		{
			case 0:
				keyName = "1";
				break;
			case 1:
				keyName = "2";
				break;				
			case 2:
				keyName = "3";
				break;				
			case 3:
				keyName = "4";
				break;				
			case 4:
				keyName = "5";
				break;				
			case 5:
				keyName = "6";
				break;				
			case 6:
				keyName = "7";
				break;				
			case 7:
				keyName = "8";
				break;								
			case 8:
				keyName = "9";
				break;				
			case 9:
				keyName = "0";
				break;				
			case 10:
				keyName = inGamePanel.GetCap()? "Q":"q";
				break;				
			case 11:
				keyName = inGamePanel.GetCap()? "W":"w";
				break;				
			case 12:
				keyName = inGamePanel.GetCap()? "E":"e";
				break;				
			case 13:
				keyName = inGamePanel.GetCap()? "R":"r";
				break;				
			case 14:
				keyName = inGamePanel.GetCap()? "T":"t";
				break;
			case 15:
				keyName = inGamePanel.GetCap()? "Y":"y";
				break;
			case 16:
				keyName = inGamePanel.GetCap()? "U":"u";
				break;								
			case 17:
				keyName = inGamePanel.GetCap()? "I":"i";
				break;				
			case 18:
				keyName = inGamePanel.GetCap()? "O":"o";
				break;				
			case 19:
				keyName = inGamePanel.GetCap()? "P":"p";
				break;
			case 20:
				keyName = inGamePanel.GetCap()? "A":"a";
				break;
			case 21:
				keyName = inGamePanel.GetCap()? "S":"s";
				break;
			case 22:
				keyName = inGamePanel.GetCap()? "D":"d";
				break;
			case 23:
				keyName = inGamePanel.GetCap()? "F":"f";
				break;
			case 24:
				keyName = inGamePanel.GetCap()? "G":"g";
				break;
			case 25:
				keyName = inGamePanel.GetCap()? "H":"h";
				break;
			case 26:
				keyName = inGamePanel.GetCap()? "J":"j";
				break;
			case 27:
				keyName = inGamePanel.GetCap()? "K":"k";
				break;
			case 28:
				keyName = inGamePanel.GetCap()? "L":"l";
				break;
			case 29:
				keyName = inGamePanel.GetCap()? "Z":"z";
				break;
			case 30:
				keyName = inGamePanel.GetCap()? "X":"x";
				break;
			case 31:
				keyName = inGamePanel.GetCap()? "C":"c";
				break;
			case 32:
				keyName = inGamePanel.GetCap()? "V":"v";
				break;
			case 33:
				keyName = inGamePanel.GetCap()? "B":"b";
				break;
			case 34: 
				keyName = inGamePanel.GetCap()? "N":"n";
				break;
			case 35: 
				keyName = inGamePanel.GetCap()? "M":"m";
				break;
		}
		
		return keyName;
	}
			
	public virtual float CalDistance(Vector2 fromPosition, Vector2 toPosition)
	{
		return Mathf.Sqrt(Mathf.Pow(fromPosition.x - toPosition.x, 2) + Mathf.Pow(fromPosition.y - toPosition.y, 2));
	}
	
	public virtual bool IsThumbInsideBounds(Vector2 touchPosition, Rect analogBounds)
	{
		var touchPosition2 = new Vector2(touchPosition.x, Screen.height-touchPosition.y);
		return analogBounds.Contains(touchPosition2);
	}
		
	public virtual void Main(){}                
}
