/*
 * Controls one ship on a grid battle board. It works out the cells the ship covers from its
 * transform and facing, draws move and attack indicators through the scene manager, checks
 * placement and attack targets, records hits and plays the sinking. Awake leaves the component
 * disabled, and InitShip must run before any other call: it looks up the scene, ship data,
 * movement, bomb and effect objects and then enables Update. GetStartGridPosition,
 * GetShipMinMaxPosition and EqualPlusOne together give the covered cells. ShowMoveRange and
 * ShipInGrid share the lastShipMin/lastShipMax cache. The attack path runs SetUpWeapon, then
 * AttackRangeValid (fills checkResult), then ShowAttackRange, then ShipFire.
 */
using UnityEngine;
using System.Collections;

public class ShipController : MonoBehaviour
{

    /// <summary>
    /// Facing, set by UpdateDirection from the y rotation: 0 is North, 90 East, 180 South and 270
    /// West. GetShipDirectionVector turns it into a grid step.
    /// </summary>
    public enum Direction
    {
        North = 0,
        East,
        South,
        West
    };

    /// <summary>
    /// SetState(ShipIdle) also snaps the ship to whole units. ShipSink is set by Update once every
    /// cell has been hit.
    /// </summary>
    public enum ShipState
    {
        ShipIdle = 0,
        ShipMove,
        ShipSink
    };

    // The ship's two weapons: W1 the single shot, W2 the pattern from entry 1 of its action list.
    public enum Weapon { W1, W2 };

	/// <summary>
	/// Starts at -1, so the first InitShip call with any type of 0 to 4 runs the full lookup and
	/// setup.
	/// </summary>
	public int shipType = -1;
	private ShipMovement shipMovement;
    private SceneManager scene;
    private ShipData shipData;
	/// <summary>
	/// True while the current footprint is a legal placement. ShipInGrid clears it on any failing
	/// cell, and setHit clears it on every hit.
	/// </summary>
	private bool moveReady = true;

	private ShipState state = ShipState.ShipIdle;
	private GameObject shipObject;
	private ArrayList shipParts;
	private Direction shipDirection;
	/// <summary>
	/// Cache of the last footprint checked. It is zeroed in Awake and StoreCurrentPosition so the
	/// next check draws again.
	/// </summary>
	private Vector2 lastShipMin = new Vector2(0,0),lastShipMax = new Vector2(0,0);
	private Vector3 storedPosition;
	private Vector3 storedRotation;

	private int shipSize;
	private ArrayList equppiedWeapon;
	private ArrayList attackRange;
	/// <summary>
	/// Weapon 0 hits one cell; any other value uses the attackRange offsets. lastWeapon lets
	/// AttackRangeValid skip an unchanged target.
	/// </summary>
	private int currentWeapon,lastWeapon;
	private Vector3 attackPos = Vector3.zero;
	/// <summary>
	/// One grid-check result per attacked cell, in attackRange order, or a single entry for weapon
	/// 0. A sunk ship's index is replaced by 6.
	/// </summary>
	private int[] checkResult;
	private int checkResultSize;
	/// <summary>
	/// Set by ShipInGrid when a footprint cell returns -1 from the grid check.
	/// </summary>
	private bool rotateOutBound = false;
	private GameObject rocket;
	private ArrayList shipHit;
	private Bomb bombScript;
	private GameObject sinkObject;
	private GameObject[] hitExplosion;
	private GameObject burning,burningSmoke;
    private AudioSource seMove;
	private Animation shipAnimation;
    /// <summary>
    /// Once set, Update does nothing more, so ShowEndGame is called only once.
    /// </summary>
    private bool triggleShipEnd = false;

    void Awake()
    {
        state = ShipState.ShipIdle;
        shipObject = this.gameObject;
        currentWeapon = 0; lastWeapon = 0;
        lastShipMin = new Vector2(0, 0); lastShipMax = new Vector2(0, 0);
        attackPos = Vector3.zero;
        // The rigidbody sleeps and Update stays off until InitShip enables the component.
        shipObject.rigidbody.Sleep();
        enabled = false;
        useGUILayout = false;
    }

    void Start()
    {
    }

    void Update()
    {
        if (triggleShipEnd) return;
        // shipSize is the number of cells, so a ship sinks when it has that many recorded hits.
        // IsAIPhase holds the sinking back, in single mode outside the Player1 phase, until the
        // scene reports the bomb finished.
        if (shipHit.Count >= shipSize && state != ShipState.ShipSink && IsAIPhase()) 
        {
            SetState(ShipState.ShipSink);
            // Burning particle objects are destroyed so the sink animation plays without them.
            Component[] burningParticles = shipObject.GetComponentsInChildren(typeof(ParticleRenderer));
            foreach (Component burn in burningParticles) GameObject.Destroy(burn.gameObject);
            ShowShip(true);
            shipAnimation.Play("sink");
            shipAnimation.wrapMode = WrapMode.Once;
            // The ship drops 1.2 units, and the explosion holder is moved to its new position.
            shipObject.transform.Translate(Vector3.up * -1.2f);
            sinkObject.transform.position = shipObject.transform.position;
            // Only two of the five explosions are used. Each one's x and z are offset by
            // PseudoRandom()*2-1, so a value of 0.25 gives -0.5.
            for (int i = 0; i < 2; i++)
            {
                hitExplosion[i].transform.localPosition = new Vector3(scene.PseudoRandom() * 2 - 1, hitExplosion[i].transform.localPosition.y, scene.PseudoRandom() * 2 - 1);
                hitExplosion[i].particleEmitter.Emit();
            }
        }
        else if (state == ShipState.ShipSink && !shipAnimation.isPlaying) 
        {
            scene.ShowEndGame();
            triggleShipEnd = true;
        }
    }

    public void ShipMove(Vector3 _targetPosition, bool endCommand)
    {
        // The state changes before the movement target is handed over. The return to ShipIdle
        // comes through SetState.
        state = ShipState.ShipMove;
        shipMovement.SetTargetShipMove(shipObject, _targetPosition, endCommand);
    }

    public void InitShip(int type,SceneManager.Phase phase)
    {
        // The lookups run only when the type changes. shipSize and the facing are refreshed on
        // every call.
        if (shipType != type)
        {
            this.shipData = (ShipData)GameObject.Find("ShipData").GetComponent(typeof(ShipData));
            this.scene = SceneManager.GetInstance();
            this.shipMovement = (ShipMovement)GameObject.Find("GameScript/Ship/ShipMovement").GetComponent(typeof(ShipMovement));
            this.burning = GameObject.Find("AllFX/fx_Burning");
            this.burningSmoke = GameObject.Find("AllFX/fx_BurningSmoke");
            equppiedWeapon = shipData.getActionCommandList(type);
            // The pattern weapon's cell offsets come from entry 1 of the action list.
            attackRange = ((ShipData.WeaponInfo)equppiedWeapon[1]).activeRange;

            string compWolrd = string.Empty;
            // Each of the types 0 to 4 picks the child model that holds the rocket and the
            // renderers.
            switch (type)
            {
                case 0: compWolrd = shipObject.name + "/ship1_Partol_ship"; break;
                case 1: compWolrd = shipObject.name + "/ship2_submarinebody"; break;
                case 2: compWolrd = shipObject.name + "/ship3_battleshipBody"; break;
                case 3: compWolrd = shipObject.name + "/ship4_destroyeBody"; break;
                case 4: compWolrd = shipObject.name + "/ship5_CarrierBody"; break;
            }
            rocket = GameObject.Find(compWolrd + "/" + shipData.GetShipName(type) + "Rocket1");
            shipHit = new ArrayList();
            shipParts = new ArrayList();
            // Every Renderer under the model goes into shipParts, and ShowShip toggles them all
            // together.
            Component[] weaponRenderers = GameObject.Find(compWolrd).GetComponentsInChildren(typeof(Renderer));
            foreach (Component shipRenderer in weaponRenderers) shipParts.Add(shipRenderer.gameObject);
            // The explosion holder shares the ship's parent rather than being a child, so Update
            // can place it on its own.
            sinkObject = new GameObject("SinkExplosion");
            sinkObject.transform.parent = shipObject.transform.parent;
            bombScript = GameObject.Find("Bomb").GetComponent(typeof(Bomb)) as Bomb;
            
            // Five explosion clones, each set to destroy itself when its particles end.
            this.hitExplosion = new GameObject[5];
            for (int i = 0; i < 5; i++) 
            {
                hitExplosion[i] = (GameObject)Instantiate(GameObject.Find("AllFX/fx_explosion"));
                hitExplosion[i].transform.parent = sinkObject.transform;
                hitExplosion[i].transform.localPosition = Vector3.zero;
                hitExplosion[i].transform.localRotation = Quaternion.identity;
                ((ParticleAnimator)hitExplosion[i].GetComponent(typeof(ParticleAnimator))).autodestruct = true;
            }
            // The move sound source is found only once and is kept across later calls with a new
            // type.
            if (!seMove) seMove = GameObject.Find("SE_Move").GetComponent(typeof(AudioSource)) as AudioSource;
            shipAnimation = shipObject.GetComponent(typeof(Animation)) as Animation;
			enabled = true;
        }
        shipType = type;
        shipSize = shipData.GetShipSize(shipType);

        UpdateDirection();
    }

    public ShipState GetState()
    {
        return state;
    }

    public void SetState(ShipState setState)
    {
        state = setState;
        if (setState == ShipState.ShipIdle) 
        {
            // Rounds each axis to the nearest whole unit, so (3.4, 2, 5.6) becomes (3, 2, 6). The
            // scene then returns to the MoveShip view.
            shipObject.transform.position = new Vector3(Mathf.RoundToInt(shipObject.transform.position.x), Mathf.RoundToInt(shipObject.transform.position.y), Mathf.RoundToInt(shipObject.transform.position.z));
            moveReady = true;
            scene.BackGeneralView(SceneManager.GameState.MoveShip);
        }
    }

    public void UpdateDirection()
    {
		// Only 0, 90, 180 or 270 whole degrees (360, just under a full turn, reads as 0) update
		// the direction; any other angle keeps the previous one.
		int temp = Mathf.RoundToInt(shipObject.transform.eulerAngles.y) % 360;
		if (temp == 0) shipDirection = Direction.North;
		if (temp == 90) shipDirection = Direction.East;
		if (temp == 180) shipDirection = Direction.South;
		if (temp == 270) shipDirection = Direction.West;
    }
	
	public void ShowShip(bool _show)
	{
        // A sinking ship is always shown, whatever the caller asks. Burning emission restarts
        // afterwards.
        if (state == ShipState.ShipSink) _show = true;
		for(int i=0;i<shipParts.Count;i++)
			((GameObject)shipParts[i]).renderer.enabled = _show;
		ShipShowBurning();
	}
	
	public void ShowMoveRange(bool stored)
	{
		// Footprint at the current transform, used only for the cache check.
		Vector2 shipMin = GetShipMinMaxPosition(0,shipObject.transform.position);
		Vector2 shipMax = GetShipMinMaxPosition(1,shipObject.transform.position);
		if(lastShipMin == shipMin && lastShipMax == shipMax) return;
		else
		{
			shipMax = EqualPlusOne(shipMin,shipMax);
			lastShipMin = shipMin;
			lastShipMax = shipMax;
		}
		
		Vector2 shipMinPosition,shipMaxPosition;

        // With stored set, the range is measured from the position saved by StoreCurrentPosition,
        // so it stays fixed while the ship is dragged.
        if (stored) 
        {
 			shipMinPosition = GetShipMinMaxPosition(0, storedPosition);
        	shipMaxPosition = GetShipMinMaxPosition(1, storedPosition);       	
        }
        else 
        {
        	shipMinPosition = GetShipMinMaxPosition(0, shipObject.transform.position);
        	shipMaxPosition = GetShipMinMaxPosition(1, shipObject.transform.position);
        }

		bool outsideRange = false;

		int moveRange = shipData.GetMoveRange(shipType);
		moveReady = true;
		// Scans a box widened by moveRange on every side. Example: a North ship covering x 4, y 2
		// to 4 with moveRange 1 marks (4,5) (distance 1) but not (5,5) (distance 2).
		for (float i = shipMinPosition.y - moveRange; i <= shipMaxPosition.y + moveRange; i++) 
        {
			for (float j = shipMinPosition.x - moveRange; j <= shipMaxPosition.x + moveRange; j++)
            {
				// x is j and y is i, so the ship's axis is checked against the matching coordinate
				// for each facing.
				if (shipDirection == Direction.North || shipDirection == Direction.South) outsideRange = CheckInRange(shipMinPosition.y, shipMaxPosition.y, j, i, shipMinPosition.x);
				else outsideRange = CheckInRange(shipMinPosition.x, shipMaxPosition.x, i, j, shipMinPosition.y);
				if (outsideRange) scene.Create3DIndicator(GridInfo.GridIndex.MoveRange, SceneManager.GridColor.Nil, 0, new Vector3(j, 0, i));
			}
		}
		// Called once, after all the move-range indicators have been created.
		scene.StartCombinChildren();
	}

    public bool CheckInRange(float shipMinPosition, float shipMaxPosition, float i, float j, float constant)
    {
        // The range is half-open: shipMaxPosition itself is not tested, and equal bounds return
        // false.
        for (float shipPos = shipMinPosition; shipPos < shipMaxPosition; shipPos++)
        {
            // Manhattan distance from the cell to one ship cell, compared with the ship type's
            // move range.
            if (Mathf.Abs(i - constant) + Mathf.Abs(j - shipPos) <= shipData.GetMoveRange(shipType)) return true;
        }
        return false;
    }

	public Vector3 GetAttackPos()
	{
		return attackPos;
	}
	
	public int GetCurrentWeapon()
	{
		return currentWeapon;
	}
	
	public int[] GetAttackResult()
	{
		return checkResult;
	}
	
	public Vector2[] GetAttackRange()
	{
		// Copies the offsets into a new array, so callers don't change attackRange.
		Vector2[] range = new Vector2[attackRange.Count];
		for(int i=0;i<range.Length;i++){
			range[i] = (Vector2)attackRange[i];
		}
		return range;
	}
	
	public void ShowAttackRange (Vector2 pos,bool drawGrid)
	{
		// Recording the weapon here makes a second AttackRangeValid call for the same cell and
		// weapon return false.
		lastWeapon = currentWeapon;
		attackPos.x = Mathf.RoundToInt(pos.x);
		attackPos.y = 0;
		// The grid's y axis is the world z axis.
		attackPos.z = Mathf.RoundToInt(pos.y);
		scene.Destroy3DIndicator(GridInfo.GridIndex.TempGrid);

		if(currentWeapon == 0)
		{
			if(drawGrid){
				scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Aim,0,attackPos);
                seMove.Play();
            }
		}
		else
		{
			Vector2 weapon;
			for(int i=0;i<attackRange.Count;i++)
			{
				weapon = (Vector2)attackRange[i];
				// Relies on checkResult coming from AttackRangeValid with the same weapon, so its
				// indices line up with attackRange. Cells with -1 are not drawn.
				if(checkResult[i] >= 0) 
				{
					if(drawGrid) 
					{
						scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Aim,0,new Vector3(attackPos.x + weapon.x,0,attackPos.z + weapon.y));
                        seMove.Play();
                    }
				}
			}
		}
	}
	
	public bool AttackRangeValid (Vector2 pos)
	{
		int result;
		bool valid = false;
		ArrayList boom = new ArrayList();
		// Same rounded cell and weapon as last drawn, so nothing is rechecked.
		if(Mathf.RoundToInt(pos.x) == attackPos.x && Mathf.RoundToInt(pos.y) == attackPos.z && lastWeapon == currentWeapon) return false;
		if(currentWeapon==0)
		{
			// The opponent's board is phase (current + 1) % 2, so phase 0 checks 1 and phase 1
			// checks 0.
			result = scene.CheckGridCell((SceneManager.Phase)(( (scene.GetCurrentPhase() + 1) % 2)),new Vector2(Mathf.RoundToInt(pos.x),Mathf.RoundToInt(pos.y)),SceneManager.CheckAction.CheckGrid);
			if(result>=0) 
			{
				valid = true;
				// Results 1 to 5 that name a ship already sinking are reported as 6.
				if(result > 0 && result < 6 && scene.GetShipState((SceneManager.Phase)(( (scene.GetCurrentPhase() + 1) % 2)), result) == ShipState.ShipSink) result = 6;
			}
			boom.Add(result);
		}
		else
		{
			Vector2 weapon;
			for(int i=0;i<attackRange.Count;i++)
			{
				weapon = (Vector2)attackRange[i];
				result = scene.CheckGridCell((SceneManager.Phase)(( (scene.GetCurrentPhase() + 1) % 2)),new Vector2(Mathf.RoundToInt(pos.x+weapon.x),Mathf.RoundToInt(pos.y+weapon.y)),SceneManager.CheckAction.CheckGrid);
				// A pattern is valid if any one of its cells is not -1.
				if(result != -1 && valid == false) valid = true;
				if(result > 0 && result < 6 && scene.GetShipState((SceneManager.Phase)(( (scene.GetCurrentPhase() + 1) % 2)), result) == ShipState.ShipSink) result = 6;
				boom.Add(result);
			}
		}
		
		// checkResult is replaced only when valid, so an invalid target keeps the previous
		// results.
		if(valid) 
		{
			checkResultSize = boom.Count;
			checkResult = new int[checkResultSize];			
			for(int i=0;i<checkResultSize;i++) checkResult[i] = (int)boom[i];
		}
		return valid;
	}
	
	public void ResetAttackPos(){
		// Afterwards, a check at cell (0,0) with an unchanged weapon returns false until another
		// cell is checked.
		attackPos = Vector3.zero;
	}

	public bool setHit(Vector2 hitAtPos)
    {
        bool isNewHit = false;
        // Any hit, new or repeated, blocks moving.
        moveReady = false;
        if (shipHit.Count == 0)
        {
            shipHit.Add(hitAtPos);
            ShipAddBurning(hitAtPos);
            scene.AddChain(1);
            scene.AddScore(50);
            isNewHit = true;
            shipObject.rigidbody.isKinematic = true;
        }
        else
        {
            // Runs once per call. A cell already recorded stops the loop; a new cell is added only
            // when the last index is reached, giving one chain, 50 points and one fire per
            // distinct cell.
            for (int i = 0; i < shipHit.Count; i++)
            {
                if ((Vector2)shipHit[i] == hitAtPos)
                {
                    break;
                }
                else if (i == shipHit.Count - 1)
                {
                    shipHit.Add(hitAtPos);
                    scene.AddChain(1);
                    scene.AddScore(50);
                    ShipAddBurning(hitAtPos);
                    isNewHit = true;
                    shipObject.rigidbody.isKinematic = true;
                }
            }
        }

        if (Setting.KILL_ALL_SHIPS) 
        {
            // Fills the list with copies of this cell up to shipSize, so the ship sinks on its
            // first hit.
            for (int i = shipHit.Count; i < shipSize; i++) 
            {
                shipHit.Add(hitAtPos);
            }
        }
        if (shipHit.Count >= shipSize && state != ShipState.ShipSink)
        {
            // The sunk ship's count drops to 0 and the game state changes here. The animation
            // itself waits for Update.
            scene.SetShipCount(scene.GetCurrentPhase(), shipType, 0);
            scene.SetGameState(SceneManager.GameState.ShipSinking);
        }
        return isNewHit;
    }

    public void ShipAddBurning (Vector2 hitAtPos)
    {
        // The field is replaced by the clone, so each later hit clones the previous clone.
        // Emission stays off until ShipShowBurning.
        burning = (GameObject)Instantiate(burning, burning.transform.position, burning.transform.rotation);
        burning.transform.parent = shipObject.transform;
        // Centre of the hit cell: (3, 7) gives (3.5, 0, 7.5).
        burning.transform.position = new Vector3(hitAtPos.x + 0.5f, 0, hitAtPos.y + 0.5f);
        burning.particleEmitter.emit = false;
        burningSmoke = (GameObject)Instantiate(burningSmoke, burningSmoke.transform.position, burningSmoke.transform.rotation);
        burningSmoke.transform.parent = shipObject.transform;
        burningSmoke.transform.position = new Vector3(hitAtPos.x + 0.5f, 0, hitAtPos.y + 0.5f);
        burningSmoke.particleEmitter.emit = false;
    }

	public void ShipShowBurning()
	{
        // Turns on every particle emitter under the ship, including fires from earlier hits.
        Component[] burningParticles = shipObject.GetComponentsInChildren(typeof(ParticleRenderer));
        foreach (Component burn in burningParticles)
            ((ParticleRenderer)burn).particleEmitter.emit = true;
	}
	
	public bool ShipInGrid()
	{
		return ShipInGrid(shipObject.transform.position,false);
	}
	
	public bool ShipInGrid(Vector3 targetPosition,bool needReturn ) {
		// When needReturn is set, the cache is left alone and missing or unmarked grids don't fail
		// a cell.
		Vector2 shipMin = GetShipMinMaxPosition(0,targetPosition);
		Vector2 shipMax = GetShipMinMaxPosition(1,targetPosition);
		shipMax = EqualPlusOne(shipMin,shipMax);
		if(lastShipMin == shipMin && lastShipMax == shipMax) return false;
		else
		{
			if(!needReturn)
			{
				lastShipMin = shipMin;
				lastShipMax = shipMax;
			}
		}
		moveReady = true;
		scene.Destroy3DIndicator(GridInfo.GridIndex.TempGrid);
		GameObject grid;
		int result = 0;
		rotateOutBound = false;
		bool gridOK;
		bool temp = true; 
		// Half-open loops over the footprint widened by EqualPlusOne. A cell passes only with grid
		// result 0 and, unless needReturn, an existing marked grid.
		for (int x = (int)shipMin.x; x < (int)shipMax.x; x ++) {		
			for(int y = (int)shipMin.y; y < (int)shipMax.y; y ++) {
					gridOK= true;
					grid = GridInfo.Find("Grid" + x + y);
					if(!grid || ((GridInfo)grid.GetComponent(typeof(GridInfo))).GetIndicatorType() == GridInfo.IndicatorType.None)
					{
						if(!needReturn) gridOK = false;
					}
					result = scene.CheckGridCell((SceneManager.Phase)scene.GetCurrentPhase(),new Vector2(x,y),SceneManager.CheckAction.CheckGrid);
					if(result != 0 || !gridOK) {
						gridOK = false;
						if(result == -1) rotateOutBound = true;
						// After setup, a failing cell is drawn red. Before setup, or with
						// needReturn, a result of 0 is blue and any other result is red.
						if(!needReturn && scene.GetFinishSetup()) scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Red,0,new Vector3(x, 0, y));
						else if(result == 0) scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Blue,0,new Vector3(x, 0, y));
						else { temp = false; scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Red,0,new Vector3(x, 0, y));}
					} else {
						// A passing cell is blue only inside the drawn move range; any other cell
						// is red.
						if(grid && ((GridInfo)grid.GetComponent(typeof(GridInfo))).GetIndex() == GridInfo.GridIndex.MoveRange) {
							if(!needReturn) scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Blue,0,new Vector3(x, 0, y));
						}
						else { temp = false; scene.Create3DIndicator(GridInfo.GridIndex.TempGrid,SceneManager.GridColor.Red,0,new Vector3(x, 0, y));}
					}
					if(!gridOK) moveReady = gridOK;
			}
		}
        // After setup the answer is moveReady, which is false if any cell failed. Before setup it
        // is temp, which goes false whenever a cell is drawn red.
        if (scene.GetFinishSetup()) 
        {
        	if(!moveReady) return false;		
        }
        else
        {
        	moveReady = temp;
        	return moveReady;
        }
        return true;
	}
	
	public void SetUpWeapon(int weaponNo)
	{ //player choose weapon then set up to ship
		lastWeapon = currentWeapon;
		currentWeapon = weaponNo;
	}

	public void SetUpWeapon(Weapon weapon)
	{
		SetUpWeapon((int)weapon);
	}
	
	public void ShipFire()
	{
		// Only the first entry of checkResult reaches the bomb, so AttackRangeValid must have
		// succeeded at least once before this call.
		bombScript.InitBomb(rocket,attackPos,currentWeapon,shipType,checkResult[0],1,0,0.0f);
		bombScript.enabled = true;
	}
	
	public void DragShip(Vector2 tempOffset)
	{   
		tempOffset.x = shipObject.transform.position.x + tempOffset.x;
		tempOffset.y = shipObject.transform.position.z + tempOffset.y;
		// The target x/z goes through RestricInWorld before moving. The sound plays only when both
		// the x and z floor cells change.
		Vector2 buffer = scene.RestricInWorld(tempOffset);
		if(Mathf.FloorToInt(shipObject.transform.position.x) != Mathf.FloorToInt(tempOffset.x)){
			if(Mathf.FloorToInt(shipObject.transform.position.z) != Mathf.FloorToInt(tempOffset.y)){
				seMove.Play();
			}
		}
		// Drag moves target a height of 2.0 and don't end the command.
		ShipMove(new Vector3(buffer.x,2.0f,buffer.y),false);
    }
    
    public bool IsAIPhase() 
    {
        // In multiplayer this is always true. In single mode it is true in the Player1 phase and
        // otherwise follows GetBombFinish.
        if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Single) 
        {
            if ((SceneManager.Phase)scene.GetCurrentPhase() == SceneManager.Phase.Player1) return true;
            else return scene.GetBombFinish();
        }
        else return true;
    }
	
	public bool GetRotateOutBound()
	{
		return rotateOutBound;
	}
	
	public bool GetMoveReady()
	{
		// Needs a valid placement and no movement currently allowed by ShipMovement.
		return moveReady && !shipMovement.GetAllowMove();
	}
	
	public Direction GetShipDirection()
	{
		return shipDirection;
	}
	
	public Vector2 GetShipDirectionVector()
	{
		Vector2 buffer = new Vector2(0,0);
		if(GetShipDirection() == Direction.North) buffer.y = 1.0f;
		else if(GetShipDirection() == Direction.South) buffer.y = -1.0f;
		else if(GetShipDirection() == Direction.East) buffer.x = 1.0f;
		else if(GetShipDirection() == Direction.West) buffer.x = -1.0f;
		return buffer;
	}
	

	public Vector2 GetStartGridPosition(Vector3 startPosition,bool round) {
		Vector2 shipStartGrid = new Vector2(startPosition.x, startPosition.z);
		// North shifts x back by one and West shifts y back by one: a North ship at x 5, z 3
		// starts at (4, 3).
		if(shipDirection==Direction.North) shipStartGrid.x -= 1;
		if(shipDirection==Direction.West) shipStartGrid.y -= 1;
		if(round)
		{
			shipStartGrid.x = Mathf.RoundToInt(shipStartGrid.x);
			shipStartGrid.y = Mathf.RoundToInt(shipStartGrid.y);
		}
		return shipStartGrid;
	}


    public Vector2 GetShipCenterPosition(Vector3 pos, bool round)
    {
        Vector2 shipMin = GetShipMinMaxPosition(0, pos, round);
        Vector2 shipMax = GetShipMinMaxPosition(1, pos, round);
        shipMax = EqualPlusOne(shipMin, shipMax);
        // Midpoint of the min corner and the widened max corner: (4,3) and (5,6) give (4.5, 4.5).
        shipMax = (shipMax + shipMin) / 2;
        return shipMax;
    }
	
	public Vector2 GetShipMinMaxPosition(int value,Vector3 startPosition) {
		return GetShipMinMaxPosition(value,startPosition,true);
	}
	
	public Vector2 GetShipMinMaxPosition(int value,Vector3 startPosition, bool round ) {
		Vector2 gridStart = GetStartGridPosition(startPosition,round);
		// value 0 gives the min corner, any other value the max. For a size-3 North ship starting
		// at (4,3), the end is (4,6), so min is (4,3) and max is (4,6).
		Vector2 gridEnd = gridStart + GetShipDirectionVector()*shipSize;
		if(value==0) return new Vector2(Mathf.Min(gridStart.x,gridEnd.x),Mathf.Min(gridStart.y,gridEnd.y));
		else return new Vector2(Mathf.Max(gridStart.x,gridEnd.x),Mathf.Max(gridStart.y,gridEnd.y));
	}
	
	public ArrayList GetShipHit(){
		return shipHit;
	}
	
	public void AddHitGrid()
	{
		Vector2 buffer;
		// Every recorded hit is drawn, including copies added when all ships are set to be killed.
		for(int i=0;i<shipHit.Count;i++){
			buffer = (Vector2)shipHit[i];
			scene.Create3DIndicator(GridInfo.GridIndex.AttackGrid,SceneManager.GridColor.Hit,0,new Vector3(buffer.x,0,buffer.y));
		}
	}
	
	public void StoreCurrentPosition()
	{
		this.storedPosition = shipObject.transform.position;
		this.storedRotation = shipObject.transform.eulerAngles;
		// Clears the cache so the next ShowMoveRange or ShipInGrid call draws again.
		lastShipMin = new Vector2(0,0); lastShipMax = new Vector2(0,0);
	}
	
	public Vector3 GetStoredPosition()
	{
		return storedPosition;
	}
	
	public Vector3 GetStoredRotation()
	{
		return storedRotation;
	}

	public Vector2 EqualPlusOne(Vector2 fVector,Vector2 sVector)
	{
		// Widens an axis of zero width by one, so the half-open loops still cover it: max (4,6)
		// becomes (5,6).
		if(fVector.x == sVector.x) { sVector.x += 1; }
		if(fVector.y == sVector.y) { sVector.y += 1; }
		return sVector;
	}

    public void SaveState(SceneManager.Phase phase)
    {
        PlayerProfile profile = scene.GetPlayerProfile();
        // Keys combine phase and ship type, e.g. phase value 1 and type 2 give
        // "player1Ship2State", so shipType must be set before saving or loading.
        profile.SaveInt("player" + (int)phase + "Ship" + shipType + "State", (int)state);
        profile.SaveVector3("player"+(int)phase+"Ship"+shipType+"Position", shipObject.transform.position);
    }

    public void LoadState(SceneManager.Phase phase)
    {
        PlayerProfile profile = scene.GetPlayerProfile();
        state = (ShipState)profile.LoadInt("player" + (int)phase + "Ship" + shipType + "State");
        scene.SetTargetShip(shipObject);
        // The ship is removed from the grid at its old position before the move and added back
        // afterwards. Reordering these steps would leave stale cells.
        scene.ShipGridUpdate(SceneManager.CheckAction.RemoveGrid);
        shipObject.transform.position = profile.LoadVector3("player" + (int)phase + "Ship" + shipType + "Position");
        scene.ShipGridUpdate(SceneManager.CheckAction.AddGrid);
        scene.SetTargetShip(null);
    }
    public void OnCollisionEnter(Collision collision)
    {
        // Touching another player ship or the world boundary stops the current move.
        if (collision.gameObject.CompareTag("PlayerShip") || collision.gameObject.CompareTag("WorldBoundary"))
            shipMovement.StopMove(shipObject);
    }
    
}
