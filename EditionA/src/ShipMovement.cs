/*
 * Moves one ship object toward a target point in FixedUpdate and eases it with Lerp. It plays a
 * move sound whenever the rounded x or z position changes. SetTargetShipMove starts a move, and
 * FixedUpdate runs it until the ship is within 0.005 of the target. StopMove then snaps the ship
 * to whole-number coordinates. When the move was flagged as ending a command, StopMove also
 * re-enables touch, updates the scene grid, sets the ship to idle and emits water effects. Start
 * must have run first, because the effect instances it creates are used in StopMove.
 */
using UnityEngine;

public class ShipMovement : MonoBehaviour
{
	private MainCamera mainCamera;

	private Vector3 movementDistance ;
	private Vector3 movementStartPos;
	private bool allowMove ;
	private Transform target;
	private SoundManager soundManager;
	private SceneManager scene;
	private TouchController touchController;
	private ShipController shipController;
	private Vector3 targetPosition;
	private bool endCommand;
	private AudioSource seMove;
	private GameObject waterSplash2;
	private GameObject waterRipple;

	void Start ()
	{
		useGUILayout = false;

		target = this.transform;
		soundManager = SoundManager.GetInstance();
		scene = SceneManager.GetInstance();
		touchController = GameObject.Find("GameScript").GetComponent(typeof(TouchController)) as TouchController;
		seMove = (AudioSource)GameObject.Find("SE_Move").GetComponent(typeof(AudioSource));
		
		string effectName = "AllFX/fx_waterripple";
		GameObject prefab = GameObject.Find(effectName);
		// Each effect is created once and parented under "Resource", then moved to the ship and
		// reused at every end of a command.
		waterRipple = Instantiate(prefab) as GameObject;
		waterRipple.transform.parent = GameObject.Find("Resource").transform;
		waterRipple.transform.localPosition = Vector3.zero;
		waterRipple.transform.localRotation = Quaternion.identity;
		
		effectName = "AllFX/fx_watersplash2";
		prefab = GameObject.Find(effectName);
		waterSplash2 = Instantiate(prefab) as GameObject;
		waterSplash2.transform.parent = GameObject.Find("Resource").transform;
		waterSplash2.transform.localPosition = Vector3.zero;
		waterSplash2.transform.localRotation = Quaternion.identity;
	}

	public void FixedUpdate()
	{
		if (allowMove)
		{
			Vector3 lerpPosition ;
			// Lerp only closes a fraction of the remaining gap, so it never lands exactly on the
			// target. This threshold is what ends the move.
			if (Vector3.Distance(target.position, targetPosition) > 0.005f )
			{
				lerpPosition = new Vector3(0,0,0);
				
				// Inside FixedUpdate, deltaTime is the fixed step. At 0.02 s, each step covers 6%
				// of the remaining distance, so the ship slows as it nears the target.
				lerpPosition = Vector3.Lerp(target.position, targetPosition, Time.deltaTime*3);
				
				// For example, if x goes from 2.4 to 2.6, the rounded value changes from 2 to 3
				// and the sound plays once for that grid cell.
				if (Mathf.RoundToInt(target.position.x) != Mathf.RoundToInt(lerpPosition.x) || 
					Mathf.RoundToInt(target.position.z) != Mathf.RoundToInt(lerpPosition.z))
				{
					((AudioSource)seMove.GetComponent(typeof(AudioSource))).Play();
				}
				target.position = lerpPosition;
				// During a move that does not end a command, the ship is told about its grid
				// position on every step.
				if (!endCommand)
				{
					shipController.ShipInGrid();
				}
			}
			else
			{
				StopMove(target.gameObject);
			}	
		}		
	}
	public void SetTargetShipMove(GameObject shipObject, Vector3 _targetPosition, bool _endCommand)
	{
		// If the object is null or destroyed, nothing changes and any move already running
		// continues.
		if (shipObject)
		{
			target = shipObject.transform;
			endCommand = _endCommand;
			targetPosition = new Vector3(_targetPosition.x,_targetPosition.y,_targetPosition.z);
			allowMove = true;

			shipController = shipObject.GetComponent(typeof(ShipController)) as ShipController;
		}
	}
	public void StopMove(GameObject targetShip)
	{
		allowMove = false;
		
		// Clears the small leftover gap, for example 3.996 becomes 4.
		target.position = new Vector3(Mathf.RoundToInt(target.position.x),
									  Mathf.RoundToInt(target.position.y),
									  Mathf.RoundToInt(target.position.z));
		
		if (endCommand)
		{
			soundManager.PlayTrack(SoundManager.Track.Splash01);
			touchController.enabled = true;
			scene.ShipGridUpdate(SceneManager.CheckAction.AddGrid);
			shipController.SetState(ShipController.ShipState.ShipIdle);
			
			// The returned Vector2 is used as x and z on the water plane at height 0.
			Vector2 effectPos = shipController.GetShipCenterPosition(target.position, true);
			waterRipple.transform.localPosition = new Vector3(effectPos.x,0,effectPos.y);
			waterRipple.particleEmitter.Emit();
			waterSplash2.transform.localPosition = new Vector3(effectPos.x,0,effectPos.y);
			waterSplash2.particleEmitter.Emit();
		}
	}
	public bool GetAllowMove()
	{
		return allowMove;
	}
}
