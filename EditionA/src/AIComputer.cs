/*
 * Plays the computer's turn. ActiveAI calls LoopAI, which recurses to spend five action points on
 * moving or firing computer ships, then AIAttack plays back each recorded shot as a timed bomb
 * effect. GetTargetPos chooses where to fire: it hunts outward from the first hit on a damaged
 * player ship, falls back to random cells, and after enough picks with nothing to hunt aims at a
 * living ship's start cell. shootPosition holds shots across turns so a hunt can skip them, while
 * attackRecord and attackResult are per-turn parallel lists. initAICom must run before ActiveAI
 * because it fills the ship arrays and the scene references.
 */
using System.Collections;
using UnityEngine;

public class AIComputer
{
    public enum ShipAction
    {
        Move,
        Fire
    }

    /// <summary>
    /// Both arrays are indexed by each ship's shipType, so slot i holds the type-i ship of the
    /// player or of the computer.
    /// </summary>
    private ShipController[] playerShip,comShip;
    private CameraController cameraController = null;
    private SceneManager scene;
    /// <summary>
    /// Budget for one turn: a W1 shot or a move costs 1, any other weapon costs the firing ship's
    /// size; it goes back to 5 whenever the turn ends.
    /// </summary>
    private int actionPoint = 5;
    private Vector2 playerZonePosition;
	private ShipAction shipAction;
	private int	lastHitPoint;
	/// <summary>
	/// Index of the damaged player ship that is still afloat and being hunted, or -1 when there is
	/// none.
	/// </summary>
	private int	focusFire = -1;
	private int	maxHitEachRound = 3;
	private int	targetShip;
	/// <summary>
	/// Cells already fired at. It lasts across turns and is cleared only by ResetShootPosition.
	/// </summary>
	private ArrayList shootPosition;
	/// <summary>
	/// attackRecord and attackResult are parallel: entry i is a cell shot this turn and the result
	/// the scene gave for it.
	/// </summary>
	private ArrayList attackRecord;
	private ArrayList attackResult;
	private ShipData	shipData;
	/// <summary>
	/// Indexed by hitDirection in the order +x, -x, +y, -y.
	/// </summary>
	private ArrayList hitOffset;
	private int hitLength;
	private int hitDirection;
	private int	missRound;
	/// <summary>
	/// missRound must exceed this before GetTargetPos aims at a living ship's start cell.
	/// </summary>
	private int focusShip = 4;
	private GameObject temp;

    public AIComputer()
    {
        
    }
    
    public void initAICom()
    {
		cameraController = ((GameObject.Find("GameScript/Camera")).GetComponent(typeof(CameraController))) as CameraController;
		shipData = ((GameObject.Find("ShipData")).GetComponent(typeof(ShipData))) as ShipData;
		scene = SceneManager.GetInstance();
		playerShip = new ShipController[5];
		ShipController s;
		GameObject[] shipList = GameObject.FindGameObjectsWithTag("Player1Ship");
		foreach (GameObject g in shipList) {
		s = (ShipController)g.GetComponent(typeof(ShipController));
			playerShip[s.shipType] = s;
		}

		comShip = new ShipController[5];
		shipList = GameObject.FindGameObjectsWithTag("Player2Ship");
		foreach (GameObject g in shipList) {
			s = (ShipController)g.GetComponent(typeof(ShipController));
			comShip[s.shipType] = s;
		}

		shootPosition = new ArrayList();
		attackRecord = new ArrayList();
		playerZonePosition = new Vector2(scene.GetWorldSize(0).x, scene.GetWorldSize(0).y);

		hitOffset = new ArrayList();
		hitOffset.Add(new Vector2(1,0));
		hitOffset.Add(new Vector2(-1,0));
		hitOffset.Add(new Vector2(0,1));
		hitOffset.Add(new Vector2(0,-1));
    }

    public void	ActiveAI()
    {
        scene.currentPhase = (int)SceneManager.Phase.Player2;
		attackRecord = new ArrayList();
		attackResult = new ArrayList();
		LoopAI();
		AIAttack();
	}
	
	/// <summary>
	/// Each call does one action and recurses. Every early return resets actionPoint to 5 for the
	/// next turn.
	/// </summary>
	public void LoopAI()
	{
		if (actionPoint <= 0) {
			actionPoint = 5;
			return;
		}

        // Ends the turn when the random value is at most 0.3 with something already fired and at
        // most 2 points left, or once CheckAttackResult reports enough hits.
        if (((scene.PseudoRandom() <= 0.3f) && (attackRecord.Count > 0) && (actionPoint <= 2)) || CheckAttackResult() == true)
        {
            actionPoint = 5;
            return;
        }
		
		FocusFire();
		if (focusFire != -1 || attackRecord.Count == 0)	shipAction = ShipAction.Fire;
		else {
			shipAction = (ShipAction)Mathf.RoundToInt(scene.PseudoRandom());
			if (shipAction == ShipAction.Move) {
				bool moveAble = false;
				int aliveShip = scene.allShip;
				for (int i=0; i<scene.allShip; i++) {
					if (comShip[i].GetMoveReady()) moveAble = true;
					if (comShip[i].GetState() == ShipController.ShipState.ShipSink) aliveShip--;
				}
				// A move needs at least one move-ready ship and at least two ships afloat.
				if (aliveShip <= 1) moveAble = false;
				
				if (moveAble == false) shipAction = ShipAction.Fire;
			}
		}
			
		// Draws indices until the ship is afloat and, for a move, ready to move. For example,
		// allShip 5 and random 0.6 give round(2.4) = 2.
		targetShip = Mathf.RoundToInt(scene.PseudoRandom() * (scene.allShip-1));
		while (comShip[targetShip].GetState() == ShipController.ShipState.ShipSink || (shipAction==ShipAction.Move && comShip[targetShip].GetMoveReady() == false)) {
			targetShip = Mathf.RoundToInt(scene.PseudoRandom() * (scene.allShip-1));
		}
		bool validRot = false;
		Vector3 normalPos;
		float rot = scene.PseudoRandom();
		scene.SetTargetShip(comShip[targetShip].gameObject);
		if (shipAction == ShipAction.Move) {
			normalPos = comShip[targetShip].gameObject.transform.position;
			// The ship's grid cells are removed while it searches for a new spot and are added
			// back after it moves.
			scene.ShipGridUpdate(SceneManager.CheckAction.RemoveGrid);
			// Each axis offset spans about ±size, using the size at index 4 - targetShip. For
			// example, size 3 and random 0.9 give round(2.4) = 2.
			Vector3 pos = new Vector3(Mathf.RoundToInt((scene.PseudoRandom()*2 - 1)*shipData.GetShipSize(4 - targetShip)),0 ,Mathf.RoundToInt((scene.PseudoRandom()*2 - 1)*shipData.GetShipSize(4 - targetShip)));
			if (rot < 0.5) comShip[targetShip].gameObject.transform.Rotate(Vector3.up,90);
			else comShip[targetShip].gameObject.transform.Rotate(Vector3.up,-90);
			comShip[targetShip].UpdateDirection();
			validRot = comShip[targetShip].ShipInGrid(normalPos + pos, true);
			// Every failed try turns the ship another 90 degrees in the same direction, so its
			// heading cycles while new offsets are drawn.
			while (validRot == false) {
				pos = new Vector3(Mathf.RoundToInt((scene.PseudoRandom()*2 - 1)*shipData.GetShipSize(4 - targetShip)),0 ,Mathf.RoundToInt((scene.PseudoRandom()*2 - 1)*shipData.GetShipSize(4 - targetShip)));
				if (rot < 0.5) comShip[targetShip].gameObject.transform.Rotate(Vector3.up,90);
				else comShip[targetShip].gameObject.transform.Rotate(Vector3.up,-90);
				comShip[targetShip].UpdateDirection();
				validRot = comShip[targetShip].ShipInGrid(normalPos + pos, true);
			}
			comShip[targetShip].gameObject.transform.position = normalPos + pos;
			scene.ShipGridUpdate(SceneManager.CheckAction.AddGrid);
			scene.SetTargetShip(null);
			actionPoint--;
			LoopAI();
		} 
		else {
			ShipAttack();
			if (scene.inGameState != SceneManager.GameState.GameEnd) LoopAI();
		}
			
	}

	public void	ShipAttack()
	{
		bool valid = false;
		// A hunt, or too few points to pay the ship's size, forces W1. For example, 2 points with
		// a size-3 ship give 2 - 3 < 0.
		if (focusFire != -1 || (actionPoint-shipData.GetShipSize(targetShip) < 0))
			comShip[targetShip].SetUpWeapon(ShipController.Weapon.W1);
		else		
			comShip[targetShip].SetUpWeapon((ShipController.Weapon)Mathf.RoundToInt(scene.PseudoRandom()));
		
		Vector2 pos = new Vector2();
		// Keeps drawing cells until the ship's attack range accepts one.
		while (valid == false) {
			pos = GetTargetPos();
			valid = comShip[targetShip].AttackRangeValid(pos);
		}
		comShip[targetShip].ShowAttackRange(pos, false);
		scene.UpdateAttack();
		AddShootPosition(pos);
		if ((ShipController.Weapon)comShip[targetShip].GetCurrentWeapon() == ShipController.Weapon.W1)
			actionPoint--;
		else
			actionPoint-=shipData.GetShipSize(targetShip);
		scene.SetTargetShip(null);
	}
	
	/// <summary>
	/// Picks the lowest-indexed player ship that has hits and is afloat. If there is none,
	/// focusFire ends at -1.
	/// </summary>
	public int	FocusFire()
	{
		int last = focusFire;
		for (int i=0; i<scene.allShip; i++) {
			ArrayList hitResult = playerShip[i].GetShipHit();
			if (hitResult.Count > 0 && playerShip[i].GetState() != ShipController.ShipState.ShipSink) {
				focusFire = i;
				return i;
			}
		}
		if (last == focusFire) focusFire = -1;
		return -1;
	}

	public Vector2 GetTargetPos()
	{
		if (focusFire != -1) {
			ArrayList hitResult = playerShip[focusFire].GetShipHit();
			// Once the hits equal the ship's size, the hunt ends and (0,0) is returned. Later
			// calls then take the unfocused path.
			if (hitResult.Count == shipData.GetShipSize(focusFire)) {
				focusFire = -1;
				return Vector2.zero;
			}
			
			// A new hit extends the run in the current direction. No new hit moves to the next
			// direction.
			if (lastHitPoint != hitResult.Count) {
				hitLength++;
				lastHitPoint = hitResult.Count;
			}
			else	AddShootDirection();
			
			// The aim is first hit + direction × length. For example, first hit (3,4), direction
			// +x and length 2 give (5,4). Cells already shot push the length further out.
			Vector2 pos = (Vector2)hitResult[0];
			Vector2 dir = (Vector2)hitOffset[hitDirection];
			pos += dir*hitLength;
			while (ShootBefore(pos)) {
				hitLength++;
				pos = (Vector2)hitResult[0];
				pos += dir*hitLength;
			}
			return pos;
		}
		// Counts unfocused picks. Past focusShip of them, the method sets W1, returns the start
		// cell of the first player ship afloat (shifted by 1 for West or South) and resets the
		// hunt.
		missRound++;
		if (missRound > focusShip) {
			comShip[targetShip].SetUpWeapon(ShipController.Weapon.W1);
			for (int i=0; i<5; i++) {
				if (playerShip[i].GetState() != ShipController.ShipState.ShipSink) {
					Vector2 pos = playerShip[i].GetStartGridPosition(playerShip[i].gameObject.transform.position, true);
					if (playerShip[i].GetShipDirection() == ShipController.Direction.West) pos.x -= 1;
					else if (playerShip[i].GetShipDirection() == ShipController.Direction.South) pos.y -= 1;
					ResetAI();
					return pos;
				}
			}
		}
		// Random shot inside the player's grid, from its corner.
		return new Vector2(playerZonePosition.x + Mathf.RoundToInt(scene.PseudoRandom()*(scene.GetWorldSize(0).width-1)), playerZonePosition.y + Mathf.RoundToInt(scene.PseudoRandom()*(scene.GetWorldSize(0).width-1)));
	}
	
	public void AddShootDirection()
	{
		// After wrapping from direction 3 back to 0, the length restarts at 1 instead of 0.
		hitLength = 0;
		hitDirection++;
		if (hitDirection > 3) {
			hitDirection %= 4;
			hitLength++;
		}
	}

	public bool ShootBefore(Vector2 pos)
	{
		int count = shootPosition.Count;
		for (int i=0; i<count; i++) {
			if (pos == (Vector2)shootPosition[i]) return true;
		}
		return false;
	}
	
	public bool CheckAttackResult()
	{
		int count = attackResult.Count;
		int sum = 0,r = 0;
		for (int i=0; i<count; i++) {
			r = (int)attackResult[i];
			// Counts results from 1 to 5. Three of them (maxHitEachRound) end the turn.
			if (r >0 && r < 6) sum++;
		}
		if (sum >= maxHitEachRound) return true;
		return false;
	}

	public void	AddShootPosition(Vector2 pos)
	{
		int[] result = scene.GetAttackResult();
		// W1 records one cell with result[0]. Otherwise each W2 activeRange offset is paired with
		// result[i] by index, so the result order must follow activeRange.
		if ((ShipController.Weapon)comShip[targetShip].GetCurrentWeapon() == ShipController.Weapon.W1) {
            shootPosition.Add(pos);
			attackRecord.Add(pos);
			attackResult.Add(result[0]);
		} else {
			ArrayList posList = ((ShipData.WeaponInfo)shipData.getActionCommandList(targetShip)[(int)ShipController.Weapon.W2]).activeRange;
			for (int i=0; i<posList.Count; i++) {
				Vector2 offset = (Vector2)posList[i];
				shootPosition.Add(pos + offset);
				attackRecord.Add(pos + offset);
				attackResult.Add(result[i]);
			}
		}
	}
	
	public void ResetShootPosition()
	{
		shootPosition.Clear();
		// Rebuilds the history from sunk player ships only, adding cells 1 to size-1 along each
		// ship's direction from its start cell.
		for (int i=0; i<scene.allShip; i++) {
			if (playerShip[i].GetState() == ShipController.ShipState.ShipSink) {
				Vector2 pos = playerShip[i].GetStartGridPosition(playerShip[i].gameObject.transform.position, true);
				for (int j=1; j<shipData.GetShipSize(i); j++) {
					shootPosition.Add(pos + playerShip[i].GetShipDirectionVector()*j);
				}
			}
		}
	}
	
	public void ResetAI()
	{
		lastHitPoint = 0;
		hitLength = 0;
		hitDirection = 0;
		missRound = 0;
		FocusFire();
		// If a new hunt target is found, the shot history is rebuilt so earlier shots do not make
		// the hunt skip that ship's cells.
		if (focusFire != -1) ResetShootPosition();
	}
	
	public void AIAttack()
	{
		cameraController.SetLerpAtTarget(cameraController.GetCamera(CameraController.CameraList.AICamera).gameObject , 0.5f);
		scene.SetBombFinish(false);
		int count = attackRecord.Count;
		Vector2 targetPos;
		GameObject bombEffect = GameObject.Find("Bombs/Bomb");
		// The shared effect is moved to (0,0,-12) and turned toward the AI camera.
		bombEffect.transform.position = new Vector3(0,0,-12);
		bombEffect.transform.LookAt(cameraController.GetCamera(CameraController.CameraList.AICamera).gameObject.transform);
		for (int i=0; i<count; i++) {
			targetPos = (Vector2)attackRecord[i];
			// Shot i uses the object Bomb(i+1) and is skipped if that object is missing. It lands
			// at the cell centre (+0.5) with delay i×0.5, so the third shot uses Bomb3 with delay
			// 1.0.
			GameObject g = GameObject.Find("Bomb" + (i+1));
			if (g) {
				Bomb bomb = ((Bomb)g.GetComponent(typeof(Bomb)));
				bomb.enabled = true;
				bomb.InitBomb(null, new Vector3(targetPos.x + 0.5f, 0 , targetPos.y + 0.5f), 0, 0, (int)attackResult[i], 0, 0, i*0.5f);
			}
		}
	}
}
