using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Computer opponent: spends up to 5 action points per turn moving or firing, then drops one bomb
/// per recorded shot.
/// </summary>
[System.Serializable]
public class AIComputer : MonoBehaviour
{
	private ShipController[] playerShip;					//store our all ship controller
	private ShipController[] comShip;						//store our all ship controller
	private CameraController cameraController;
	private Bomb bombScript = null;
	private Vector2 playerZonePosition;						//where to store player zone position
	private int actionPoint = 5;							//record our action point

	//AI variable
	private int shipAction;									//0 - move 1 - attack
	private int lastHitPoint = 0;							//record last hit point
	private int targetShip = 0;								//target ship to attack
	private Array shootPosition;
	private Array attackRecord;
	private Array attackResult;

	private int focusFire = -1;
	private int maxHitEachRound = 3;

	private SceneManager scene;
	private ShipData shipData;
	
	private Array hitOffset;
	private int hitLength = 0;
	private int hitDirection = 0;

	private int missRound = 0;
	private int focusShip = 4;

	public GameObject temp;

	public virtual void initAICom() {
		scene = (SceneManager)GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
		cameraController = (CameraController)GameObject.Find("GameScript/Camera").GetComponent(typeof(CameraController));
		shipData = (ShipData)GameObject.Find("ShipData").GetComponent(typeof(ShipData));
		bombScript = (Bomb)GameObject.Find("Bomb").GetComponent(typeof(Bomb));

		playerShip = new ShipController[5];
		GameObject[] pShip = GameObject.FindGameObjectsWithTag("Player1Ship");

		ShipController tempShip = null;

		for(int i = 0;i < pShip.Length;i++) 
		{
			tempShip = (pShip[i].GetComponent(typeof(ShipController)) as ShipController);
			// Ships are indexed by shipType, so each tag must hold at most one ship per type 0 to
			// 4; a missing type leaves a null slot that later loops dereference.
			playerShip[tempShip.shipType] = tempShip;
		}

		comShip = new ShipController[5];
		GameObject[] cShip = GameObject.FindGameObjectsWithTag("Player2Ship");
		
		for(int i = 0;i < cShip.Length;i++) 
		{
			tempShip = (cShip[i].GetComponent(typeof(ShipController)) as ShipController);
			comShip[tempShip.shipType] = tempShip;
		}

		shootPosition = new Array();
		attackRecord = new Array();
		// Player zone origin; random shots add 0 to 20 to each axis, so x falls in -10..10 and y
		// in 2..22.
		playerZonePosition = new Vector2(-10,2);

		//set focus ship offset
		hitOffset = new Array ();
		// Order matters: hitDirection indexes these four offsets, cycling right, left, up, down.
		hitOffset.push(new Vector2 (1,0));		
		hitOffset.push(new Vector2 (-1,0));
		hitOffset.push(new Vector2 (0,1));
		hitOffset.push(new Vector2 (0,-1));
	}

	public virtual void ActiveAI () {

		//clear all variable
		scene.currentPhase = 1;
		// Both lists are rebuilt each turn because AIAttack replays attackRecord and attackResult
		// by matching index.
		attackRecord = new Array();
		attackResult = new Array();

		LoopAI();
		AIAttack();
	}

	//loop work until all action point are used
	public virtual void LoopAI () {

		//if no point refresh
		if(actionPoint <= 0) 
		{
			actionPoint = 5;
		}
		
		//sometime quit action if is attacking phase(don't move once attack)
		else if((scene.PseudoRandom() > 0.3 && attackRecord.length > 0 && actionPoint <= 2) || 
		        (CheckAttackResult())) 
		{
			actionPoint = 5;
		} 
		else 
		{
			FocusFire();

			//0 = move,1 = attack
			if(focusFire != -1 || attackRecord.length == 0) 
			{
				shipAction = 1;
			} 
			else 
			{
				// Rounds a 0..1 value, so move and attack are about equally likely.
				shipAction = Mathf.RoundToInt(scene.PseudoRandom());

				if(shipAction == 0) 
				{
					bool temp = false;
					int shipCount = scene.allShip;

					for(int i = 0;i < scene.allShip;i++) 
					{
						//check any ship stiall working
						if(comShip[i].GetMoveReady()) temp = true;

						//check sunk ship
						if((int)comShip[i].GetState() == 2) --shipCount;
					}

					//if only one ship left , dont move any ship
					if(shipCount <= 1) temp = false;

					// Always overrides to attack, so the move branch below is never reached from
					// here; the temp and shipCount results are not used.
					shipAction = 1;
				}
			}

			//if choose move 
			targetShip = Mathf.RoundToInt(scene.PseudoRandom () *(scene.allShip-1));

			// Retries until a ship that is not sunk (state 2) is found; loops forever if every
			// ship is sunk.
			while((int)comShip[targetShip].GetState() == 2 || 
					(shipAction == 0 && !comShip[targetShip].GetMoveReady()))
			{
				targetShip = Mathf.RoundToInt(scene.PseudoRandom () *(scene.allShip-1));
			}

			bool tempBool = false;
			Vector3 tempPos;
			float rand = scene.PseudoRandom();

			scene.SetTargetShip(comShip[targetShip].gameObject);

			if(shipAction == 0) 
			{
				tempPos = comShip[targetShip].gameObject.transform.position;
				scene.ShipGridUpdate(2);
				// Offset per axis is a rounded value in -size..size; uses index 4-targetShip,
				// unlike the attack code which uses targetShip.
				Vector3 pos = new Vector3(Mathf.RoundToInt( (scene.PseudoRandom() * 2 - 1) * shipData.GetShipSize(4 - targetShip)),0,Mathf.RoundToInt( (scene.PseudoRandom() * 2 - 1) * shipData.GetShipSize(4 - targetShip)));

				//change rotation
				if(rand >= 0.5) comShip[targetShip].gameObject.transform.Rotate(Vector3.up,90);
				else comShip[targetShip].gameObject.transform.Rotate(Vector3.up,-90);
				comShip[targetShip].UpdateDirection();

				tempBool = comShip[targetShip].ShipInGrid(tempPos + pos,true);

				// Keeps rotating another 90 degrees each retry, so the final heading depends on
				// how many tries it took.
				while (!tempBool)
				{
					pos = new Vector3(Mathf.RoundToInt( (scene.PseudoRandom() * 2 - 1) * shipData.GetShipSize(4 - targetShip)),0,Mathf.RoundToInt( (scene.PseudoRandom() * 2 - 1) * shipData.GetShipSize(4 - targetShip)));

					//change rotation
					if(rand >= 0.5) comShip[targetShip].gameObject.transform.Rotate(Vector3.up,90);
					else comShip[targetShip].gameObject.transform.Rotate(Vector3.up,-90);
					comShip[targetShip].UpdateDirection();

					tempBool = comShip[targetShip].ShipInGrid(tempPos + pos,true);
				}

				comShip[targetShip].gameObject.transform.position = tempPos + pos;
				scene.ShipGridUpdate(1);
				scene.SetTargetShip(null);
				--actionPoint;

				LoopAI();
			} 
			else 
			{
				ShipAttack();
				if(scene.inGameState != GameState.GameEnd) LoopAI();
			}
		}
	}

	//set up all the data for attack
	public virtual void ShipAttack () {

		bool valid = false;
		float useSpecial = 0;
		Vector2 shootPos = new Vector2();

		useSpecial = scene.PseudoRandom();
		useSpecial = Mathf.RoundToInt(useSpecial);

		//if ship is not focusFire mode , every time choose special weapon if enough actionPoint
		if(focusFire != -1 || actionPoint - shipData.GetShipSize(targetShip) < 0) comShip[targetShip].SetUpWeapon(0);
		else comShip[targetShip].SetUpWeapon((int)useSpecial);

		//get attack range,reset if get outside
		while(!valid)
		{
			shootPos = GetTargetPos();
			valid = comShip[targetShip].AttackRangeValid(shootPos);
		}

		comShip[targetShip].ShowAttackRange(shootPos,false);

		// Must run before AddShootPosition, which reads the results this attack produced.
		scene.UpdateAttack();

		//record last attack position
		AddShootPosition(shootPos);
		
		if(comShip[targetShip].GetCurrentWeapon() == 0) --actionPoint;
		else actionPoint = actionPoint - shipData.GetShipSize(targetShip);
		
		scene.SetTargetShip(null);
	}

	public virtual Array GetAttackPos() {
		return null;
	}

	/// <summary>
	/// Picks the first hit, unsunk player ship, or -1 when there is none. The return value is
	/// always 0.
	/// </summary>
	public virtual int FocusFire () {
		//for enemy's every ship
		int temp = -1;

		for(int i = 0;i < scene.allShip;i++) 
		{
			Array tempArray = new Array(playerShip[i].GetShipHit().ToArray());

			//if ship 's not destroyed
			if(tempArray.length > 0) 
			{
				if((int)playerShip[i].GetState() != 2)
				{
					temp = i;
					break;
				}
			} 
		}

		focusFire = temp;

		return 0;
	}

	//calulate target
	public virtual Vector2 GetTargetPos () {
		Vector2 tempPos = new Vector2();
		//focus ship kills emey
		if(focusFire != -1)
		{
			Array tempArray = new Array(playerShip[focusFire].GetShipHit().ToArray());

			// All cells hit means the ship is done; returns (0,0) and relies on the range check to
			// reject or accept it.
			if(tempArray.length == shipData.GetShipSize(focusFire)) 
			{
				focusFire = -1;
				return tempPos;
			}

			//if previous shot is a hit,than change direction
			if(lastHitPoint != tempArray.length) 
			{
				++hitLength;
				lastHitPoint = tempArray.length;
			}
			else AddShootDirection();

			// Example: first hit (3,4), direction 1 (-1,0), length 2 gives (1,4).
			tempPos = (Vector2)tempArray[0] + (Vector2)hitOffset[hitDirection] * hitLength;

			//if had fire there, add direction and fire
			while(ShootBefore(tempPos)) 
			{
				++hitLength;
				tempPos = (Vector2)tempArray[0] + (Vector2)hitOffset[hitDirection] * hitLength;
			}

			return tempPos;

		}
		//try shoot around
		else
		{
			++missRound;

			// After more than focusShip misses, aims at the first unsunk player ship's start cell,
			// shifted by one for directions 3 and 2, and resets the hunt.
			if(missRound > focusShip) 
			{
				comShip[targetShip].SetUpWeapon(0);

				for(int i = 0;i < 5;i++)
				{
					if((int)playerShip[i].GetState() == 2) continue;
					
					Vector2 tempVector2;
					tempVector2 = playerShip[i].GetStartGridPosition(playerShip[i].gameObject.transform.position,true);

					//if ship is in verticle position
					if((int)playerShip[i].GetShipDirection() == 3) tempVector2.x = tempVector2.x-1;
					else if((int)playerShip[i].GetShipDirection() == 2) tempVector2.y = tempVector2.y-1;
					
					ResetAI();
					return tempVector2;
				}
			}

			//normal
			return new Vector2(playerZonePosition.x+Mathf.RoundToInt(scene.PseudoRandom()*20),playerZonePosition.y+Mathf.RoundToInt(scene.PseudoRandom()*20));
		}
	}

	/// <summary>
	/// After all four directions fail, wraps to direction 0 one step farther out.
	/// </summary>
	public virtual void AddShootDirection () {
		hitLength = 0;
		++hitDirection;

		//change ship focueFire if shoot one round with no result
		//cross the top
		if(hitDirection > 3) 
		{
			hitDirection %= 4;
			++hitLength;
		}

	}

	public virtual bool ShootBefore (Vector2 pos) {

		int length = shootPosition.length;

		for(int i = 0;i < length;i ++) 
		{
			if(pos == (Vector2)shootPosition[i]) return true;
		}

		return false;
	}

	public virtual bool CheckAttackResult () {

		int length = attackResult.length;
		int counter = 0;
		int temp = 0;

		for(int i = 0;i < length;i ++) 
		{
			temp = (int)attackResult[i];
			// Results 1 to 5 count as hits; three or more end the round early.
			if(temp > 0 && temp < 6) ++counter;
		}

		//if get a lot hit , starts new round
		if(counter >= maxHitEachRound) return true;

		return false;
	}

	//store ship attack position
	public virtual void AddShootPosition (Vector2 pos) {
		int[] tempArray = scene.GetAttackResult();

		//normal
		if(comShip[targetShip].GetCurrentWeapon() == 0) 
		{
			shootPosition.push(pos);
			attackRecord.push(pos);
			attackResult.push(tempArray[0]);
		}
		//special
		else
		{
			// Entry 1 of the action list is taken as the special weapon; its range offsets must
			// line up with the result array order.
			WeaponInfo weapon = (shipData.getActionCommandList(targetShip)[1] as WeaponInfo);
			Array activeRange = new Array(weapon.activeRange.ToArray());

			Vector2 tempPos = new Vector2();

			for(int i = 0;i < activeRange.length;i ++)
			{
				tempPos = (Vector2)activeRange[i];

				shootPosition.push(pos + tempPos);
				attackRecord.push(pos + tempPos);
				attackResult.push(tempArray[i]);
			}
		}
	}
	
	//clear all the data in shootPosition so that we can can store the new position
	public virtual void ResetShootPosition () {
		//clear 
		shootPosition.Clear();

		//add all the hit position on ship to void
		for(int i = 0;i < 5;i++)
		{
			// Only sunk ships are kept; their cells from index 1 on are marked as already shot so
			// the hunt skips them.
			if((int)playerShip[i].GetState() != 2){continue;}

			Vector2 tempShip = playerShip[i].GetStartGridPosition(playerShip[i].gameObject.transform.position,true);

			for(int j = 1;j < shipData.GetShipSize(i);j ++)
			{
				shootPosition.push(tempShip + playerShip[i].GetShipDirectionVector()*j);
			}
		}
	}

	public virtual void ResetAI () {
		lastHitPoint = 0;
		hitLength = 0;
		hitDirection = 0;
		missRound = 0;

		FocusFire();

		if(focusFire != -1) ResetShootPosition();
	}

	public virtual void AIAttack () {

		// Camera 8 is the view used while bombs fall.
		cameraController.SetLerpAtTarget(cameraController.GetCamera(8).gameObject,0.5f);

		scene.SetBombFinish(false);

		int length = attackRecord.length;
		Vector2 vec2 = new Vector2();

		//place all the bomb first
		GameObject bomb = null;
		
		bomb = GameObject.Find("Bombs/Bomb");

		bomb.transform.position = new Vector3(0,0,-12);

		bomb.transform.LookAt(cameraController.GetCamera(8).gameObject.transform);

		for(int i = 0;i < length;i ++)
		{
			vec2 = (Vector2)attackRecord[i];    

			// Needs objects named Bomb1, Bomb2 and so on for every recorded shot; each drop is
			// delayed by 0.5 s times its index.
			GameObject ob = GameObject.Find("Bomb" + (i + 1));

			bombScript = (Bomb)ob.GetComponent(typeof(Bomb));
			bombScript.enabled = true;
			bombScript.InitBomb(null,new Vector3(vec2.x + 0.5f,0,vec2.y + 0.5f),0,0,(int)attackResult[i],0,0,i * 0.5f);
		}
	}
}
