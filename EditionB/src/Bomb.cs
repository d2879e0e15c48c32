/*
 * Drives one projectile in a Unity scene as a timed state machine. Start fetches the shared game
 * components and builds effect and sound children for either the menu scene or a game scene, and
 * InitMenuBomb launches a menu shot. Update then advances bombState each frame, using the time
 * elapsed since lastTime. The flight state swings the bomb along an arc to targetPos, and ToTarget
 * then drops it to sea level, hides its meshes and starts hit or miss effects chosen by hitResult.
 * For split weapons, CamTracking calls SplitBomb, which starts the objects named Bomb1..BombN
 * through InitBomb; states 4 and 5 end in DestroySelf.
 */
using UnityEngine;

[System.Serializable]
public partial class Bomb : MonoBehaviour 
{
	/// <summary>
	/// Height that ToTarget gives the hit, splash and ripple effects, just below the y = 0 plane
	/// the bomb is dropped onto.
	/// </summary>
	private float bombOffsetY = -0.25f;

	// Game script
	private GameCanvas gameCanvas;
	private CameraController cameraController;
	private SceneManager scene;
	private ShipData shipData;
	private TouchController touchController;
	private SoundManager soundManager;
	private Bomb bombScript;
	private int shipDirection;
	private GameObject fromObject;
	private GameObject fireObject;
	private Quaternion fromRocketRotate;
    private Quaternion toRocketRotate;

	private GameObject bomb;
	private Vector3 initBombRotate;
	private Vector3 centerPos;
	private Vector3 targetPos;
	/// <summary>
	/// Holds one Vector2 offset per child bomb, with x mapped to world x and y mapped to world z in
	/// SplitBomb; its length also caps currentShot in the flight state.
	/// </summary>
	private UnityScript.Lang.Array attackRange;
	/// <summary>
	/// Set only by InitMenuBomb; it switches which sounds play and which splash ToTarget uses, and
	/// lets state 3 cycle the fire even on a miss.
	/// </summary>
	private bool menuBomb = false;

	private GameObject bombBullet;
	private GameObject bombFire;
	private GameObject bombExplosion;
	private GameObject tail;
	private GameObject burningFire;
	private GameObject burning;
	private GameObject hitExplosion;
	private GameObject burningSmoke;
	private GameObject waterSplash;
	private GameObject waterSplash2;
	private GameObject waterRipple;
	private GameObject hitGrid;
	private GameObject missGrid;

	/// <summary>
	/// Counts launches in the repeat-fire branch of state 2, starting from the first shot.
	/// </summary>
	private int currentShot = 1;

	private AudioSource seCanonMove;
	private AudioSource seTail;
	private AudioSource seFire;
	private AudioSource seHit;
	private AudioSource seMissSplash5;

	private int weaponType;
	private int shipType;
	private int bombSize;

	private float waitTime;

	private GameObject destroyTarget;
	private Vector3 camPos;
	/// <summary>
	/// Offsets used by CamTracking along the bomb's own axes: x along right, y along up, z along
	/// forward.
	/// </summary>
	private Vector3 camOffset = new Vector3 (0.3f,0.7f,1.5f);
	/// <summary>
	/// ToTarget and state 3 treat 1 to 5 and 10 as a hit and every other value as a miss;
	/// InitMenuBomb sets 0, so a menu shot always takes the miss branch.
	/// </summary>
	private int hitResult = 0;
	private Color alpha;

	/// <summary>
	/// While true, state 2 skips repeat firing and CamTracking never calls SplitBomb, because both
	/// check !splitted.
	/// </summary>
	private bool splitted = true;
	private bool updatedAttack = false;

	private float lastTime;
	/// <summary>
	/// Seconds counted from lastTime: the cannon turn in state 0, the delay in state 1, the flight
	/// limit in state 2 and the linger in state 3.
	/// </summary>
	private float canonWaitTime = 1.8f;
	private float shootWaitTime = 0;
	private float flyToWaitTime = 2.2f;
	private float toTargetWaitTime = 1;
	/// <summary>
	/// -1 is idle, 0 turns the cannon, 1 waits before the shot, 2 flies, 3 lingers at the target, 4
	/// waits after a split and 5 destroys; other values do nothing in Update.
	/// </summary>
	private int bombState;

	private GameObject player1Record;
	private CombineChildren player1RecordChild;
	private GameObject player2Record;
	private CombineChildren player2RecordChild;

	// Use this for initialization
	public void Start () 
	{
		scene = (SceneManager)FindObjectOfType(typeof(SceneManager));
		gameCanvas = (GameCanvas)GameObject.Find("GameScript").GetComponent(typeof(GameCanvas));
		soundManager = (SoundManager)GameObject.Find("GameScript").GetComponent(typeof(SoundManager));
		// Keeps Update from running until InitMenuBomb, or SplitBomb for a child bomb, sets
		// enabled to true again.
		enabled = false;

		bomb = this.gameObject;
		bombScript = (Bomb)bomb.GetComponent(typeof(Bomb));

		// In scene 1 this sets up a menu shot whose state -1 matches no case in Update, so it
		// stays idle until InitMenuBomb; only game scenes 2 to 5 set up the full effects and
		// sounds.
		if (GameCanvas.nextScene == 1)
		{
			bombState = -1;
			AddMenuBombChild();
		}else if (GameCanvas.nextScene >= 2 && GameCanvas.nextScene <= 5)
		{
			touchController = (TouchController)GameObject.Find("GameScript").GetComponent(typeof(TouchController));
			shipData = (ShipData)GameObject.Find("ShipData").GetComponent(typeof(ShipData));
			cameraController = (CameraController)GameObject.Find("GameScript/Camera").GetComponent(typeof(CameraController));
			AddChildObject();
		}	
	}

	/// <summary>
	/// Starts a menu shot at a screen point. The bomb goes straight into the flight state from the
	/// slide camera's position.
	/// </summary>
	public void InitMenuBomb(Vector2 target)
	{
		bombState = 2;

		// From slide camera
		Camera slideCamera = GameObject.Find("Camera/SlideCamera").camera;
		RaycastHit slideCameraHit = new RaycastHit();
		targetPos = Vector3.zero;
		Vector3 rot = slideCamera.transform.position;
		float refRotY = rot.y;
		// Casts from the screen point through the slide camera; if the ray hits nothing, targetPos
		// stays at the world origin.
		Ray ray = slideCamera.ScreenPointToRay(new Vector3(target.x, target.y, 0));
		if (Physics.Raycast(ray.origin, ray.direction, out slideCameraHit, Mathf.Infinity))
		{
			targetPos = slideCameraHit.point;
		}
		enabled = true;
		menuBomb = true;
		hitResult = 0;
		// An empty object at the camera acts as the launch point that state 2 uses to centre its
		// arc.
		fromObject = new GameObject("from");
		fromObject.transform.position = slideCamera.transform.position;
		bomb.transform.position = fromObject.transform.position;
	}
	
	/// <summary>
	/// Clones effect templates found by name anywhere in the scene and attaches them to the bomb at
	/// zero local offset, so they travel with it.
	/// </summary>
	public void AddMenuBombChild()
	{
		string refPath = "Resource/menu_bombs";
		GameObject refParent = GameObject.Find(refPath);

		bombFire = (GameObject)Instantiate(GameObject.Find("Bomb_big_fire"));
		bombFire.transform.parent = bomb.transform;
		bombFire.transform.localPosition = Vector3.zero;
		bombFire.transform.localRotation = Quaternion.identity;
		bombFire.transform.localScale = new Vector3(1, 1, 1);

		bombBullet = (GameObject) Instantiate(GameObject.Find("Bomb_small_1"));
		bombBullet.transform.parent = bomb.transform;
		bombBullet.transform.localPosition = Vector3.zero;
		bombBullet.transform.localRotation = Quaternion.identity;
		bombBullet.transform.localScale = new Vector3(1, 1, 1);

		// Removes the Resource/menu_bombs object once its bomb clones exist.
		Destroy(refParent);

		refPath = "Resource/MenuFX";
		refParent = GameObject.Find(refPath);

		// The fire is not parented to the bomb, so ToTarget can place it in world space at the
		// impact point.
		burningFire = (GameObject)Instantiate(GameObject.Find("fx_bigexposion"));
		burningFire.transform.localPosition = Vector3.zero;
		burningFire.transform.rotation = Quaternion.identity;

		burningSmoke = (GameObject)Instantiate(GameObject.Find("fx_BurningSmoke"));
		burningSmoke.transform.parent = bomb.transform;
		burningSmoke.transform.localPosition = Vector3.zero;
		burningSmoke.transform.localRotation = Quaternion.identity;

		burning = (GameObject)Instantiate(GameObject.Find("fx_Burning"));
		burning.transform.parent = bomb.transform;
		burning.transform.localPosition = Vector3.zero;
		burning.transform.localRotation = Quaternion.identity;

		hitExplosion = (GameObject)Instantiate(GameObject.Find("fx_explosion"));
		hitExplosion.transform.parent = bomb.transform;
		hitExplosion.transform.localPosition = Vector3.zero;
		hitExplosion.transform.localRotation = Quaternion.identity;

		waterSplash = (GameObject)Instantiate(GameObject.Find("fx_watersplash"));
		waterSplash.transform.parent = bomb.transform;
		waterSplash.transform.localPosition = Vector3.zero;
		waterSplash.transform.localRotation = Quaternion.identity;

		waterSplash2 = (GameObject)Instantiate(GameObject.Find("fx_watersplash2"));
		waterSplash2.transform.parent = bomb.transform;
		waterSplash2.transform.localPosition = Vector3.zero;
		waterSplash2.transform.localRotation = Quaternion.identity;

		waterRipple = (GameObject)Instantiate(GameObject.Find("fx_waterripple"));
		waterRipple.transform.parent = bomb.transform;
		waterRipple.transform.localPosition = Vector3.zero;
		waterRipple.transform.localRotation = Quaternion.identity;

		Destroy(refParent);
	}

	/// <summary>
	/// Builds the game-scene children from templates found by path: the effects, the smoke trail,
	/// the muzzle flash and five sound sources.
	/// </summary>
	public void AddChildObject()
	{
		string refPath = "ships_bombs/Bomb_big_fire";
		GameObject refParent = GameObject.Find(refPath);

		bombFire = (GameObject)Instantiate(refParent);
		bombFire.transform.parent = bomb.transform;
		bombFire.transform.localPosition = Vector3.zero;
		bombFire.transform.localRotation = Quaternion.identity;
		bombFire.transform.localScale = new Vector3(1, 1, 1);

		refPath = "AllFX/fx_bigexposion";
		refParent = GameObject.Find(refPath);

		// Like the menu version, this fire stays unparented so it can sit at the target on its
		// own.
		burningFire = (GameObject)Instantiate(refParent);
		burningFire.transform.localPosition = Vector3.zero;
		burningFire.transform.rotation = Quaternion.identity;

		refPath = "AllFX/fx_BurningSmoke";
		refParent = GameObject.Find(refPath);

		burningSmoke = (GameObject)Instantiate(refParent);
		burningSmoke.transform.parent = bomb.transform;
		burningSmoke.transform.localPosition = Vector3.zero;
		burningSmoke.transform.localRotation = Quaternion.identity;

		refPath = "AllFX/fx_Burning";
		refParent = GameObject.Find(refPath);

		burning = (GameObject)Instantiate(refParent);
		burning.transform.parent = bomb.transform;
		burning.transform.localPosition = Vector3.zero;
		burning.transform.localRotation = Quaternion.identity;

		refPath = "AllFX/fx_explosion";
		refParent = GameObject.Find(refPath);

		hitExplosion = (GameObject)Instantiate(refParent);
		hitExplosion.transform.parent = bomb.transform;
		hitExplosion.transform.localPosition = Vector3.zero;
		hitExplosion.transform.localRotation = Quaternion.identity;

		refPath = "AllFX/fx_watersplash";
		refParent = GameObject.Find(refPath);

		waterSplash = (GameObject)Instantiate(refParent);
		waterSplash.transform.parent = bomb.transform;
		waterSplash.transform.localPosition = Vector3.zero;
		waterSplash.transform.localRotation = Quaternion.identity;

		refPath = "AllFX/fx_watersplash2";
		refParent = GameObject.Find(refPath);

		waterSplash2 = (GameObject)Instantiate(refParent);
		waterSplash2.transform.parent = bomb.transform;
		waterSplash2.transform.localPosition = Vector3.zero;
		waterSplash2.transform.localRotation = Quaternion.identity;

		refPath = "AllFX/fx_waterripple";
		refParent = GameObject.Find(refPath);

		waterRipple = (GameObject)Instantiate(refParent);
		waterRipple.transform.parent = bomb.transform;
		waterRipple.transform.localPosition = Vector3.zero;
		waterRipple.transform.localRotation = Quaternion.identity;
		
		refPath = "AllFX/fx_bombsmoketrail";
		refParent = GameObject.Find(refPath);

		tail = (GameObject)Instantiate(refParent);
		tail.transform.parent = bomb.transform;
		tail.transform.localPosition = Vector3.zero;
		tail.transform.localRotation = Quaternion.identity;

		refPath = "AllFX/fx_shootingExposion";
		refParent = GameObject.Find(refPath);

		bombExplosion = (GameObject)Instantiate(refParent);
		bombExplosion.transform.parent = bomb.transform;
		bombExplosion.transform.localPosition = Vector3.zero;
		bombExplosion.transform.localRotation = Quaternion.identity;
		bombExplosion.transform.localScale = new Vector3(1, 1, 1);

		// Each sound template is cloned under the bomb, and the clone's AudioSource is kept in the
		// matching se field.
		GameObject o = null;
		refPath = "Sound/SE_Bomb/SE_Canon_Move";
		refParent = GameObject.Find(refPath);
		o = (GameObject) Instantiate(refParent);
		o.transform.parent = bomb.transform;
		o.transform.localPosition = Vector3.zero;
		o.transform.localRotation = Quaternion.identity;
		seCanonMove = (AudioSource)o.GetComponent(typeof(AudioSource));

		refPath = "Sound/SE_Bomb/SE_Rocke_Whoosh";
		refParent = GameObject.Find(refPath);
		o = (GameObject) Instantiate(refParent);
		o.transform.parent = bomb.transform;
		o.transform.localPosition = Vector3.zero;
		o.transform.localRotation = Quaternion.identity;
		seTail = (AudioSource)o.GetComponent(typeof(AudioSource));

		refPath = "Sound/SE_Bomb/SE_Fire";
		refParent = GameObject.Find(refPath);
		o = (GameObject) Instantiate(refParent);
		o.transform.parent = bomb.transform;
		o.transform.localPosition = Vector3.zero;
		o.transform.localRotation = Quaternion.identity;
		seFire = (AudioSource)o.GetComponent(typeof(AudioSource));

		refPath = "Sound/SE_Bomb/SE_Hit";
		refParent = GameObject.Find(refPath);
		o = (GameObject) Instantiate(refParent);
		o.transform.parent = bomb.transform;
		o.transform.localPosition = Vector3.zero;
		o.transform.localRotation = Quaternion.identity;
		seHit = (AudioSource)o.GetComponent(typeof(AudioSource));

		refPath = "Sound/SE_Bomb/SE_MissSplash5";
		refParent = GameObject.Find(refPath);
		o = (GameObject) Instantiate(refParent);
		o.transform.parent = bomb.transform;
		o.transform.localPosition = Vector3.zero;
		o.transform.localRotation = Quaternion.identity;
		seMissSplash5 = (AudioSource)o.GetComponent(typeof(AudioSource));
	}

	// Update is called once per frame
	public void Update () 
	{
		// Time since the last state change or relaunch; each state measures its own timer from
		// this value.
		float tm = Time.time - lastTime;
		switch (bombState)
		{
		case 0:	// WAIT FOR CANON
			// After 1.8 s the muzzle flash fires at fireObject, track 1 plays, and the bullet and
			// smoke trail are shown as flight begins.
			if (tm > canonWaitTime)
			{
				if (bombExplosion)
				{
					bombExplosion.transform.position = fireObject.transform.position;
					bombExplosion.particleEmitter.Emit();
				}
				soundManager.PlayBombTrack(1);
				
				lastTime = Time.time;
				bombState = 2;
				
				bombBullet.renderer.enabled = true;
				tail.particleEmitter.emit = true;
			}else{
				if (fromObject.transform.localRotation != toRocketRotate)
				{
					if (!soundManager.isPlayBombTrack(0))
					soundManager.PlayBombTrack(0);

					// Slerp clamps tm at 1, so the turn finishes one second into the state. Track
					// 0 plays while the rotation still differs from toRocketRotate and stops once
					// they match.
					fromObject.transform.localRotation = Quaternion.Slerp(fromRocketRotate, toRocketRotate, tm);
				}else{
					soundManager.StopBombTrack(0);
				}
			}
			break;
		
		case 1:	// WAIT FOR SHOOT !!
			if (tm > shootWaitTime)
			{
				bombState = 2;
				bombBullet.renderer.enabled = true;
				lastTime = Time.time;
				
				// Play mode 1 gets no launch sound; otherwise the current phase chooses track 4
				// (phase 0) or track 5.
				if (scene.GetPlayMode() != 1)
				{
					if (scene.GetCurrentPhase() == 0)
					{
						soundManager.PlayBombTrack(4);
					}else{
						soundManager.PlayBombTrack(5);
					}
				}
			}
			break;
		
		case 2:	// GO TO TARGET!! FLY
			// Flight ends after 2.2 s or once the bomb is within 1 unit of targetPos, whichever
			// comes first.
			if (tm > flyToWaitTime || Mathf.Abs((bomb.transform.position - targetPos).magnitude) < 1)
			{
				if (!menuBomb) soundManager.StopBombTrack(5);

				bombState = 3;
				ToTarget();
				break;
			}

			if (bombExplosion)
			bombExplosion.particleEmitter.emit = false;

			// The arc pivots on a point midway between the launch point and the target, 5 units
			// lower. With a launch at (0,10,0) and a target at (20,0,0), the pivot is (10,0,0),
			// and the bomb's offset swings from (-10,10,0) toward (10,0,0).
			centerPos = (targetPos + fromObject.transform.position) / 2;
			centerPos.y -= 5;
			
			Vector3 riseRelCenter = bomb.transform.position - centerPos;
			Vector3 setRelCenter = targetPos - centerPos;
			// The start of the Slerp is the bomb's current offset, not the launch offset, so each
			// frame covers a share of the remaining arc that grows with tm/5.
			bomb.transform.position = Vector3.Slerp(riseRelCenter, setRelCenter, tm / 5);
			bomb.transform.position += centerPos;
			bomb.transform.LookAt(targetPos);
			// Turns the bomb half around after LookAt, so its local +Z points away from the
			// target.
			bomb.transform.Rotate(Vector3.up, 180);

			// Grows the bomb from 0.5 to 10 over the first half second, because Slerp clamps t at
			// 1.
			bomb.transform.localScale = Vector3.Slerp(new Vector3(0.5f,0.5f,0.5f), new Vector3(10,10,10), tm / 0.5f);

			if (bombSize == 1)
			{
				// Repeat fire sends the bomb back to fireObject once per offset in attackRange.
				// Since lastTime resets on each launch and the wait is 0.05 × currentShot, the
				// gaps grow: 0.05 s, 0.10 s, 0.15 s and so on.
				if (!splitted && currentShot < attackRange.length)
				{
					if (tm > 0.05f * currentShot)
					{
						currentShot++;
						lastTime = Time.time;
						
						bomb.transform.position = fireObject.transform.position;
						Vector3 rot = fireObject.transform.rotation.eulerAngles;
						Quaternion newRot = bomb.transform.rotation;
						newRot.eulerAngles = rot;
						bomb.transform.rotation = newRot;
						
						bomb.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
						bombExplosion.particleEmitter.emit = true;
						soundManager.PlayBombTrack(1);
						bombExplosion.particleEmitter.Emit();
					}
				}else{
					CamTracking();
				}
			}
			break;
		
		case 3:	// AT sea TARGET !! FLY --> RIZE
			if (burningFire)
			{
				// Because && binds tighter than ||, the fire cycles for hit results 1 to 5, for
				// 10, or for any menu shot.
				if(hitResult > 0 && hitResult < 6 || hitResult == 10 || menuBomb)
				CycleBurningFire();
			}
			if (tm > toTargetWaitTime)
			{
				bombState = 5;
			}
			break;

		case 4:	// SPLITTED FOR TOTAL ATTACK !!
			if (tm > 0.5f)
			{
				DestroySelf();
			}
			break;

		case 5:
			DestroySelf();
			break;
		}
	}
	
	/// <summary>
	/// Grows the fire from scale 1 to 20 over 2 s while fading it out over 1 s. Slerp on parallel
	/// vectors interpolates their length, so at 1 s each axis is about 10.5, and the alpha has
	/// already reached 0.
	/// </summary>
	public void CycleBurningFire()
	{
		float tm = Time.time - lastTime;
		burningFire.transform.localScale = Vector3.Slerp(new Vector3(1,1,1), new Vector3(20,20,20), tm / 2);
		alpha = burningFire.renderer.material.color;
		alpha.a = Mathf.Lerp(1,0,tm / 1);		// 서서히 투명해짐.
		burningFire.renderer.material.SetColor("_Color",alpha);
		
		// Slerp with t clamped at 1 returns exactly (20,20,20), so this exact comparison succeeds
		// from 2 s onward.
		if (burningFire.transform.localScale == new Vector3(20,20,20))
		{
			if (burningFire.renderer.enabled)
			burningFire.renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Starts one child bomb per attackRange entry, then ends this bomb at the target.
	/// </summary>
	public void SplitBomb()
	{
		Vector2 childPosRel;
		GameObject b = null;
		GameObject childBombObject = null;
		Bomb childBombScript = null;
		// Indexed with the same i as attackRange, so the array must have at least as many entries
		// as there are offsets.
		int[] result = scene.GetAttackResult();
		int childBombNum = 0;

		for (int i = 0; i < attackRange.length; i++) 
		{
			childPosRel = (Vector2)attackRange[i];
			childBombNum = i+1;
			childBombObject = GameObject.Find("Bomb" + childBombNum);
			childBombScript = (Bomb)childBombObject.GetComponent(typeof(Bomb));
			childBombScript.enabled = true;
			// Each child gets a position at y = 0 offset from the target, its own attack result
			// and a last argument of 0.3 × i, so the third child gets 0.6.
			b = childBombScript.InitBomb(
											null, 
											new Vector3(targetPos.x + childPosRel.x, 0, targetPos.z + childPosRel.y), 
											0, 
											shipType - 1, 
											result[i], 
											0, 
											childBombNum,
											0.3f*i);
		}
		
		splitted = true;
		// Setting state 4 before ToTarget means a miss shows no splash or ripple for this parent;
		// only its children show them, and Update destroys it 0.5 s later.
		bombState = 4;
		bomb.transform.position = targetPos;
		ToTarget();
		if (!menuBomb) soundManager.PlayBombTrack(2);
		burningFire.transform.position = bomb.transform.position;
	}
	
	public void CamTracking()
	{
		if (bombSize == 1)
		{
			camPos = bomb.transform.position;
			camPos += bomb.transform.forward * camOffset.z;
			camPos += bomb.transform.up * camOffset.y;
			camPos += bomb.transform.right * camOffset.x;
			
			// The split triggers when the camera point is within the square root of 120, about
			// 10.95 units, of the target.
			float distBetweenPosition = (camPos - targetPos).sqrMagnitude;
			if (distBetweenPosition < 120 && weaponType == 1 && !splitted)
			{
				SplitBomb();
			}
			// Moves the current camera toward camera 0 over 2 s, measured from lastTime, while
			// keeping it aimed at the target.
			Vector3 rPos = Vector3.Lerp(cameraController.GetCurrentCamera().transform.position, cameraController.GetCamera(0).gameObject.transform.position, (Time.time - lastTime) / 2);
			
			cameraController.SetCameraPosition(rPos);
			cameraController.GetCurrentCamera().transform.LookAt(targetPos);
		}
	}
	
	/// <summary>
	/// Ends the flight at the target. It flattens the bomb to y = 0, hides every child
	/// MeshRenderer, including the bullet, stops the trail, then starts hit or miss effects and
	/// restarts the timer.
	/// </summary>
	public void ToTarget()
	{
		Component[] meshRenderers;	// Disable the meshrenderer components of the internal meshrenders.
		
		Vector3 bombPos = bomb.transform.position;
		bombPos.y = 0;
		bomb.transform.position = bombPos;
		
		meshRenderers = bomb.GetComponentsInChildren(typeof(MeshRenderer));
		for (int i = 0, s = meshRenderers.Length; i < s; i++) 
		{
			meshRenderers[i].renderer.enabled = false;
		}
		
		if (tail)
		tail.particleEmitter.emit = false;
		if (!menuBomb) soundManager.StopBombTrack(1);
		
		// && binds before ||, so this branch is taken for results 1 to 5 and for 10.
		if (hitResult > 0 && hitResult < 6 || hitResult == 10)
		{
			if (!menuBomb) soundManager.PlayBombTrack(2);
			else soundManager.PlayTrack(1);
			
			burning.particleEmitter.emit = true;
			burningSmoke.particleEmitter.emit = true;
			burningFire.renderer.enabled = true;
			burningFire.transform.position = bomb.transform.position;
			hitExplosion.particleEmitter.emit = true;
			// Each hit effect keeps its x and z but has its height set to bombOffsetY, so it sits
			// just under the flattened bomb.
			Vector3 burningPos = burning.transform.position;
			burningPos.y = bombOffsetY;
			burning.transform.position = burningPos;
			Vector3 burningSmokePos = burningSmoke.transform.position;
			burningSmokePos.y = bombOffsetY;
			burningSmoke.transform.position = burningSmokePos;
			Vector3 burningFirePos = burningFire.transform.position;
			burningFirePos.y = bombOffsetY;
			burningFire.transform.position = burningFirePos;
			Vector3 hitExplosionPos = hitExplosion.transform.position;
			hitExplosionPos.y = bombOffsetY;
			hitExplosion.transform.position = hitExplosionPos;
		}else{
			if (bombState != 4)
			{
				// A game miss splashes at the target; a menu miss instead shows the fire and the
				// second splash there.
				if (!menuBomb)
				{
					soundManager.PlayTrack(0);
					waterSplash.transform.position = targetPos;
					Vector3 waterSplashPos = waterSplash.transform.position;
					waterSplashPos.y = bombOffsetY;
					waterSplash.transform.position = waterSplashPos;
					waterSplash.particleEmitter.emit = true;
				}else{
					burningFire.renderer.enabled = true;
					burningFire.transform.position = targetPos;
					waterSplash2.particleEmitter.emit = true;
					waterSplash2.transform.position = targetPos;
					Vector3 waterSplash2Pos = waterSplash2.transform.position;
					waterSplash2Pos.y = bombOffsetY;
					waterSplash2.transform.position = waterSplash2Pos;
					soundManager.PlayTrack(0);
				}
				
				waterRipple.particleEmitter.emit = true;
				Vector3 waterRipplePos = waterRipple.transform.position;
				waterRipplePos.y = bombOffsetY;
				waterRipple.transform.position = waterRipplePos;
			}
		}
		
		// Restores the launch scale, since the flight grew the bomb up to 10.
		bomb.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		
		// Restarts the timer, so the 1 s linger in state 3 and the fire cycle both count from
		// impact.
		lastTime = Time.time;
	}
	
	/// <summary>
	/// Lets other scripts poll the current state value.
	/// </summary>
	public int GetBombState()
	{
		return bombState;
	}
}
