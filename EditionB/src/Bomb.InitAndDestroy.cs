using UnityEngine;

public partial class Bomb
{
	/// <summary>
	/// Aims a shot. With a launcher it turns the launcher toward the target and fires from it
	/// (state 0); without one it is a child of a split or an AI drop that starts from "Bombs/Bomb"
	/// after waitTime (state 1). Weapon 1 splits over the ship's special attack range.
	/// </summary>
	public GameObject InitBomb(GameObject _fromObject, Vector3 _targetPos, int _weaponType, int _shipType, int hit, int _bombSize, int bombIndex, float waitTime)
	{
		destroyTarget = new GameObject("Destroy");
		targetPos = _targetPos;
		weaponType = _weaponType;
		// Stored one higher to match the resource names such as Bomb_big_1; SplitBomb passes
		// shipType - 1 on to its children.
		shipType = _shipType + 1;
		hitResult = hit;
		bombSize = _bombSize;
		currentShot = 1;

		if (_fromObject)
		{
			fromObject = _fromObject;
			Component[] rockets = fromObject.GetComponentsInChildren(typeof(Transform));
			foreach (Transform rocket in rockets)
			{
				if (rocket.position != fromObject.transform.position) fireObject = rocket.gameObject;
			}
			bombState = 0;

			// The aimed rotation is kept and the old one restored, so state 0 turns the launcher
			// toward it.
			fromRocketRotate = fromObject.transform.localRotation;
			fromObject.transform.LookAt(_targetPos);
			fromObject.transform.Rotate(Vector3.up, 180);
			toRocketRotate = fromObject.transform.localRotation;
			bomb.transform.position = fromObject.transform.position;
			bomb.transform.eulerAngles = fromObject.transform.eulerAngles;
			fromObject.transform.localRotation = fromRocketRotate;

			// Aims at the cell centre on the water.
			targetPos += Vector3.forward * 0.5f;
			targetPos += Vector3.right * 0.5f;
			targetPos.y = 0;
		}else{
			fromObject = GameObject.Find("Bombs/Bomb");
			bomb.transform.position = fromObject.transform.position;
			bomb.transform.localScale = new Vector3(5, 5, 5);
			// The big shot waits in DestroySelf while any of these markers is left.
			destroyTarget.transform.parent = GameObject.Find("CombineObject").transform;
			bombState = 1;
			shootWaitTime = waitTime;
			if (scene.GetPlayMode() == 1)
			{
				flyToWaitTime = 1;
				toTargetWaitTime = 1;
			}
			splitted = true;
			burningFire.transform.position = bomb.transform.position;
		}

		if (weaponType == 1)
		{
			WeaponInfo weapon = shipData.getActionCommandList(_shipType)[1] as WeaponInfo;
			attackRange = new UnityScript.Lang.Array(weapon.activeRange.ToArray());
			// The splitting shot shows no result itself; each child carries its own.
			splitted = false;
			hitResult = -1;
		}

		centerPos = (targetPos + bomb.transform.position) / 2;

		string resName;
		if (bombSize == 1)
		{
			(cameraController.GetCurrentCamera().GetComponent(typeof(AudioListener)) as AudioListener).enabled = false;
			cameraController.SwitchCamera(CameraController.CameraList.SlideCamera);
			camPos = bomb.transform.position;
			camPos += bomb.transform.forward * camOffset.z;
			camPos += bomb.transform.up * camOffset.y;
			camPos += bomb.transform.right * camOffset.x;
			cameraController.SetCameraPosition(camPos);
			cameraController.GetCurrentCamera().transform.LookAt(targetPos);
			(cameraController.GetCurrentCamera().GetComponent(typeof(AudioListener)) as AudioListener).enabled = true;
			resName = "ships_bombs/Bomb_big_" + shipType;
		}else{
			resName = "ships_bombs/Bomb_small_" + shipType;
		}
		bombBullet = (GameObject)Instantiate(GameObject.Find(resName));
		bombBullet.transform.parent = bomb.transform;
		bombBullet.transform.localPosition = Vector3.zero;
		bombBullet.transform.localRotation = Quaternion.identity;
		bombBullet.transform.localScale = new Vector3(1, 1, 1);
		bombBullet.tag = "BombObject";

		lastTime = Time.time;
		return bomb;
	}

	/// <summary>
	/// Ends a shot. The big shot updates the attack once, waits for every child marker and for a
	/// sinking ship, then gives the main camera and touch back; every shot stops its effects, and a
	/// single game shot marks its cell and, on player 2's turn, passes the turn.
	/// </summary>
	public void DestroySelf()
	{
		if (bombSize == 1)
		{
			if (!updatedAttack)
			{
				scene.UpdateAttack();
				lastTime = Time.time;
				updatedAttack = true;
			}
			if (MarkersLeft()) return;

			lastTime = Time.time;
			scene.SetBombFinish(true);
			if (scene.inGameState == GameState.ShipSinking) return;

			// The main camera takes over from the slide camera's pose.
			Vector3 pos = cameraController.GetCurrentCamera().transform.position;
			Quaternion rot = cameraController.GetCurrentCamera().transform.rotation;
			(cameraController.GetCurrentCamera().GetComponent(typeof(AudioListener)) as AudioListener).enabled = false;
			cameraController.SwitchCamera(CameraController.CameraList.MainCamera);
			(cameraController.GetCurrentCamera().GetComponent(typeof(AudioListener)) as AudioListener).enabled = true;
			cameraController.SetCameraPosition(pos);
			cameraController.SetCameraRotation(rot);
			fromObject.transform.localRotation = fromRocketRotate;

			touchController.enabled = true;
			bombScript.enabled = false;
			updatedAttack = false;
			bomb.transform.localScale = new Vector3(0.5f,0.5f,0.5f);

			if (scene.GetWinPlayer() == -1)
			{
				scene.BackGeneralView(GameState.AttackShip);
			}else if (scene.inGameState == GameState.ShipSinkEnd)
			{
				scene.SetGameState(GameState.GameEnd);
				scene.ShowEndGame();
			}
		}

		waterSplash.particleEmitter.emit = false;
		waterSplash2.particleEmitter.emit = false;
		waterRipple.particleEmitter.emit = false;
		burning.particleEmitter.emit = false;
		burningSmoke.particleEmitter.emit = false;
		hitExplosion.particleEmitter.emit = false;

		Destroy(bombBullet);
		// Removed at once, so the big shot's lookup in this frame no longer sees it.
		DestroyImmediate(destroyTarget);

		if (menuBomb)
		{
			menuBomb = false;
			bombState = -1;
			Destroy(fromObject);
			return;
		}

		// A split shot leaves the marking to its children. Grid 2 is the attack record; 3 marks
		// a hit and 4 a miss, which head to head (mode 1) does not show for result 6.
		if (weaponType != 1)
		{
			if (hitResult > 0 && hitResult < 6)
				scene.Create3DIndicator(2, 3, 0, targetPos - Vector3.one / 2);
			else if (scene.GetPlayMode() != 1 || hitResult != 6)
				scene.Create3DIndicator(2, 4, 0, targetPos - Vector3.one / 2);
			bombScript.enabled = false;
		}

		// The computer's turn passes once its last shot has landed.
		if (scene.GetCurrentPhase() == 1 && !MarkersLeft() && scene.GetPlayMode() != 1)
		{
			if (!player2Record)
			{
				player2Record = GameObject.Find("Resource/player2Record");
				player2RecordChild = (CombineChildren)player2Record.GetComponent(typeof(CombineChildren));
			}
			player2RecordChild.StartCombinChildren();
			if (scene.inGameState != GameState.ShipSinking) scene.SwapPlayer();
			scene.SetBombFinish(true);
		}

		if (hitResult > 0 && hitResult < 6) scene.ShowFire(hitResult - 1);
	}

	// Whether a child shot's marker under CombineObject still waits for its shot to land.
	bool MarkersLeft()
	{
		foreach (Transform marker in GameObject.Find("CombineObject").transform)
			if (marker.name == "Destroy") return true;
		return false;
	}
}
