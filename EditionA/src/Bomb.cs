/*
 * Drives one bomb from launch to impact and cleanup, either as a main-menu effect or as an in-game
 * shot reported back to SceneManager. Start picks the mode from GameCanvas.nextScene and clones
 * the effect and sound children, then InitMenuBomb or InitBomb arms the bomb. Update runs a state
 * machine timed from the shared lastTime, which each transition resets: Wait or WaitFly, then Fly,
 * ToTarget and Destroy, or Splitted for a bomb that scattered into children. A weaponType 1 shot
 * splits near its target into scene objects "Bomb1" onward, each re-armed through InitBomb. The
 * big bomb's DestroySelf waits until every child has removed its "Destroy" marker before handing
 * control back.
 */
using UnityEngine;
using System.Collections;

public class Bomb : MonoBehaviour
{
    public enum BombState
    {
        None = -1, Wait, WaitFly, Fly, ToTarget, Splitted, Destroy
    }

    CameraController cameraController;
    SceneManager scene;
    ShipData shipData;
    TouchController touchController;
    SoundManager soundManager;
    Bomb bombScript;

    int shipDirection;
    /// <summary>
    /// Height at which the impact, burning and water effects are placed, just below the y = 0 plane
    /// the bomb lands on.
    /// </summary>
    float bombOffsetY = -0.25f;

    /// <summary>
    /// Launcher the bomb leaves from; for a child bomb it is the shared "Bombs/Bomb" object, and
    /// for a menu bomb a temporary object that DestroySelf removes.
    /// </summary>
    GameObject fromObject;
    /// <summary>
    /// Muzzle point, taken in InitBomb as the last child Transform whose position differs from the
    /// launcher root; Wait and the volley code in Fly restart the bomb here.
    /// </summary>
    GameObject fireObject;
    /// <summary>
    /// Launcher rotation before aiming; Wait slerps from it to toRocketRotate, and DestroySelf
    /// restores it.
    /// </summary>
    Quaternion fromRocketRotate;
    Quaternion toRocketRotate;

    GameObject bomb;
    Vector3 centerPos;
    Vector3 targetPos;

    /// <summary>
    /// Count of shots fired in a big bomb's volley, compared with attackRange.Count in Fly.
    /// </summary>
    int currentShot = 1;
    /// <summary>
    /// Grid offsets, one per child bomb, read from the ship's second action-command entry; only
    /// filled for weaponType 1.
    /// </summary>
    ArrayList attackRange;

    bool menuBomb;

    GameObject bombBullet;
    GameObject bombFire;
    GameObject bombExplosion;
    GameObject tail;
    GameObject burningFire;
    GameObject burning;
    GameObject hitExplosion;
    GameObject burningSmoke;
    GameObject waterSplash;
    GameObject waterSplash2;
    GameObject waterRipple;

    GameObject hitGrid;
    GameObject missGrid;

    /// <summary>
    /// Chase-camera offset along the bomb's own right (x), up (y) and forward (z) axes.
    /// </summary>
    Vector3 camOffset = new Vector3(0.3f, 0.7f, 1.5f);

    int weaponType;
    int shipType;
    int bombSize;
    float waitTime;
    /// <summary>
    /// True blocks splitting; InitBomb sets it false only for weaponType 1, so other bombs skip the
    /// volley and go straight to CamTracking.
    /// </summary>
    bool splitted = true;

    /// <summary>
    /// Seconds the launcher has to turn before the shot leaves it.
    /// </summary>
    float canonWaitTime = 1.8f;
    /// <summary>
    /// Longest time Fly may last; InitBomb lowers it to 1.0 s for child bombs in Battle mode.
    /// </summary>
    float flyToWaitTime = 2.2f;
    /// <summary>
    /// Seconds the impact phase lasts before the Destroy state.
    /// </summary>
    float toTargetWaitTime = 1f;

    /// <summary>
    /// Marker object named "Destroy"; child bombs parent it under CombineObject, and the big bomb's
    /// DestroySelf waits while any such marker is still found there.
    /// </summary>
    GameObject destroyTarget;

    Vector3 camPos;
    /// <summary>
    /// Result for this cell: 1 to 5 or 10 count as a hit in ToTarget, -1 marks a splitting parent,
    /// and 6 suppresses the miss grid in Battle mode.
    /// </summary>
    int hitResult;
    Color alpha;

    /// <summary>
    /// Makes the big bomb call scene.UpdateAttack once while DestroySelf is re-entered each frame
    /// waiting for children.
    /// </summary>
    bool updatedAttack = false;

    /// <summary>
    /// Start time of the current state; every phase measures its elapsed time as Time.time -
    /// lastTime.
    /// </summary>
    float lastTime;
    /// <summary>
    /// Delay before a child bomb leaves WaitFly; SplitBomb passes 0.3 s times the child's index.
    /// </summary>
    float shootWaitTime;
    Bomb.BombState bombState = Bomb.BombState.Wait;

    /// <summary>
    /// Looked up lazily in DestroySelf the first time it is needed.
    /// </summary>
    GameObject player1Record;
    CombineChildren player1RecordChild;

    GameObject player2Record;
    CombineChildren player2RecordChild;

    void Awake()
    {
        // Turns off the OnGUI layout pass for this component.
        useGUILayout = false;
    }

    void Start()
    {
        // Update stays off until the bomb is armed; InitMenuBomb enables it itself, while InitBomb
        // does not, so SplitBomb enables each child before arming it.
        enabled = false;
        soundManager = SoundManager.GetInstance();

        enabled = false;
        bomb = this.gameObject;
        bombScript = bomb.GetComponent(typeof(Bomb)) as Bomb;

        // Only the main menu and the four in-game scenes get child objects; InitBomb's else branch
        // uses burningFire, so AddChildObject has to have run first.
        if (GameCanvas.nextScene == GameCanvas.SCENE_INDEX.MAINMENU)
        {
            bombState = Bomb.BombState.None;
            AddMenuBombChild();
        }
        else if (GameCanvas.nextScene >= GameCanvas.SCENE_INDEX.INGAME_01
          && GameCanvas.nextScene <= GameCanvas.SCENE_INDEX.INGAME_04)
        {
            // These references exist only in game scenes; scene itself is set later, in InitBomb,
            // so Update must not run on an in-game bomb before InitBomb.
            touchController = GameObject.Find("GameScript").GetComponent(typeof
              (TouchController)) as TouchController;
            
            shipData = GameObject.Find("ShipData").GetComponent(typeof(ShipData)) as ShipData;
            cameraController = GameObject.Find("GameScript/Camera").GetComponent(typeof
              (CameraController)) as CameraController;

            AddChildObject();
        }
    }

    /// <summary>
    /// Arms a menu bomb aimed at a screen point; hitResult 0 sends it down the splash branch of
    /// ToTarget.
    /// </summary>
    public void InitMenuBomb(Vector2 target)
    {
        bombState = Bomb.BombState.Fly;
       
        Camera cam = GameObject.Find("Camera/SlideCamera").camera;
        // Stays at the origin if the ray through the touch point hits no collider.
        targetPos = Vector3.zero;

        RaycastHit hit;
        Ray ray = cam.ScreenPointToRay(new Vector3(target.x, target.y, 0));
        if (Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity))
        {
            targetPos = hit.point;
        }

        enabled = true;
        menuBomb = true;
        hitResult = 0;

        // Temporary launcher at the camera, so the arc starts from the viewer; DestroySelf
        // destroys it.
        fromObject = new GameObject("from");
        fromObject.transform.position = cam.transform.position;
        bomb.transform.position = fromObject.transform.position;
    }

    /// <summary>
    /// Arms an in-game bomb; a launcher given in _fromObject makes the main shot, and null makes a
    /// child bomb from SplitBomb. The passed waitTime becomes shootWaitTime for a child.
    /// </summary>
    public GameObject InitBomb(GameObject _fromObject, Vector3 _targetPos,
                               int _weaponType, int _shipType, int hit, int _bombSize,
                               int bombIndex, float waitTime)
    {
        scene = SceneManager.GetInstance();
        
        destroyTarget = new GameObject("Destroy");
        string resName = "";
        targetPos = _targetPos;
        weaponType = _weaponType;
        // Stored one-based for the resource names "Bomb_big_N" and "Bomb_small_N"; SplitBomb
        // subtracts 1 again when arming children.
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
                if (rocket.position != fromObject.transform.position)
                {
                    fireObject = rocket.gameObject;
                }
            }

            bombState = Bomb.BombState.Wait;

            // Records the current rotation, aims the launcher at the target flipped 180 degrees
            // about up, records that as the goal and restores the original, so Wait can turn the
            // launcher visibly.
            fromRocketRotate = fromObject.transform.localRotation;            
            fromObject.transform.LookAt(_targetPos);
            fromObject.transform.Rotate(Vector3.up, 180);
            toRocketRotate = fromObject.transform.localRotation;

            bomb.transform.position = fromObject.transform.position;
            bomb.transform.eulerAngles = fromObject.transform.eulerAngles;

            fromObject.transform.localRotation = fromRocketRotate;
            // Moves from the cell corner to its centre on the ground, e.g. (3, 0, 4) becomes (3.5,
            // 0, 4.5); DestroySelf subtracts half a unit again when placing the grid marker.
            targetPos += Vector3.forward * 0.5f;
            targetPos += Vector3.right * 0.5f;
            targetPos.y = 0;
        }
        else
        {
            fromObject = GameObject.Find("Bombs/Bomb");
            bomb.transform.position = fromObject.transform.position;
            // Child bombs start from the shared launcher object at scale 5 and wait shootWaitTime
            // in WaitFly before flying.
            bomb.transform.localScale = new Vector3(5, 5, 5);

            // Parenting the marker here is what makes the big bomb's DestroySelf wait for this
            // child.
            destroyTarget.transform.parent =
              GameObject.Find("CombineObject").transform;

            bombState = Bomb.BombState.WaitFly;
            shootWaitTime = waitTime;

            if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Battle)
            {
                flyToWaitTime = 1.0f;
                toTargetWaitTime = 1.0f;
            }

            // A child never splits again.
            splitted = true;
            burningFire.transform.position = bomb.transform.position;
        }

        // Splitting weapon: the parent loads the child offsets, allows one split and takes
        // hitResult -1 so its own impact shows neither the hit nor the water effects.
        if (weaponType == 1)
        {
            ArrayList weaponInfo = shipData.getActionCommandList(_shipType);
            attackRange = ((ShipData.WeaponInfo)weaponInfo[1]).activeRange;
            splitted = false;
            hitResult = -1;
        }

        centerPos = (targetPos + bomb.transform.position) / 2;

        // Big bombs get a chase camera; the AudioListener is switched off on the old camera before
        // the switch and on for the new one, so only the active camera listens.
        if (bombSize == 1)
        {
            ((AudioListener)cameraController.GetCurrentCamera().
             GetComponent(typeof(AudioListener))).enabled = false;

            cameraController.SwitchCamera(CameraController.CameraList.SlideCamera);

            // Places the camera at camOffset in the bomb's own frame, facing the target.
            camPos = bomb.transform.position;
            camPos += bomb.transform.forward * camOffset.z;
            camPos += bomb.transform.up * camOffset.y;
            camPos += bomb.transform.right * camOffset.x;

            cameraController.SetCameraPosition(camPos);
            cameraController.GetCurrentCamera().transform.LookAt(targetPos);

            ((AudioListener)cameraController.GetCurrentCamera().
             GetComponent(typeof(AudioListener))).enabled = true;

            resName = "ships_bombs/Bomb_big_" + shipType;
            // Clones the bullet model from a scene template found by name; each InitBomb call adds
            // one clone, and DestroySelf destroys it.
            bombBullet =
              (GameObject)Object.Instantiate(GameObject.Find(resName));

            bombBullet.transform.parent = bomb.transform;
            bombBullet.transform.localPosition = Vector3.zero;
            bombBullet.transform.localRotation = Quaternion.identity;
            bombBullet.transform.localScale = new Vector3(1, 1, 1);
            bombBullet.tag = "BombObject";
        }
        else
        {
            resName = "ships_bombs/Bomb_small_" + shipType;
            bombBullet =
              (GameObject)Object.Instantiate(GameObject.Find(resName));
            bombBullet.transform.parent = bomb.transform;
            bombBullet.transform.localPosition = Vector3.zero;
            bombBullet.transform.localRotation = Quaternion.identity;
            bombBullet.transform.localScale = new Vector3(1, 1, 1);

            bombBullet.tag = "BombObject";
        }
        lastTime = Time.time;

        return bomb;
    }

    /// <summary>
    /// Builds the menu bomb's children from scene templates and removes the containing resource
    /// objects once cloned.
    /// </summary>
    public void AddMenuBombChild()
    {
        string resName = "Resource/menu_bombs";
        GameObject resource = GameObject.Find(resName);
        
        //Bomb Components
        //Fire
        bombFire =
          (GameObject)Object.Instantiate(GameObject.Find("Bomb_big_fire"));
        bombFire.transform.parent = bomb.transform;
        bombFire.transform.localPosition = Vector3.zero;
        bombFire.transform.localRotation = Quaternion.identity;
        bombFire.transform.localScale = new Vector3(1, 1, 1);
        
        //Bullet
        bombBullet =
          (GameObject)Object.Instantiate(GameObject.Find("Bomb_small_1"));
        bombBullet.transform.parent = bomb.transform;
        bombBullet.transform.localPosition = Vector3.zero;
        bombBullet.transform.localRotation = Quaternion.identity;
        bombBullet.transform.localScale = new Vector3(1, 1, 1);

        Object.Destroy(resource);

        //FX Components
        //Fire Animation
        resName = "Resource/MenuFX";
        resource = GameObject.Find(resName);
        burningFire =
          (GameObject)Object.Instantiate(GameObject.Find("fx_bigexposion"));
        // burningFire is not parented to the bomb, so it stays in world space; ToTarget and
        // SplitBomb move it to the impact point.
        burningFire.transform.localPosition = Vector3.zero;
        burningFire.transform.rotation = Quaternion.identity;

        //BurningSmoke
        burningSmoke =
          (GameObject)Object.Instantiate(GameObject.Find("fx_BurningSmoke"));
        burningSmoke.transform.parent = bomb.transform;
        burningSmoke.transform.localPosition = Vector3.zero;
        burningSmoke.transform.localRotation = Quaternion.identity;

        //Burning
        burning =
          (GameObject)Object.Instantiate(GameObject.Find("fx_Burning"));
        burning.transform.parent = bomb.transform;
        burning.transform.localPosition = Vector3.zero;
        burning.transform.localRotation = Quaternion.identity;

        //HitExplosion
        hitExplosion =
          (GameObject)Object.Instantiate(GameObject.Find("fx_explosion"));
        hitExplosion.transform.parent = bomb.transform;
        hitExplosion.transform.localPosition = Vector3.zero;
        hitExplosion.transform.localRotation = Quaternion.identity;

        //WaterSplash
        waterSplash =
          (GameObject)Object.Instantiate(GameObject.Find("fx_watersplash"));
        waterSplash.transform.parent = bomb.transform;
        waterSplash.transform.localPosition = Vector3.zero;
        waterSplash.transform.localRotation = Quaternion.identity;

        //WaterSplash2
        waterSplash2 =
          (GameObject)Object.Instantiate(GameObject.Find("fx_watersplash2"));
        waterSplash2.transform.parent = bomb.transform;
        waterSplash2.transform.localPosition = Vector3.zero;
        waterSplash2.transform.localRotation = Quaternion.identity;

        //WaterRipple
        waterRipple =
          (GameObject)Object.Instantiate(GameObject.Find("fx_waterripple"));
        waterRipple.transform.parent = bomb.transform;
        waterRipple.transform.localPosition = Vector3.zero;
        waterRipple.transform.localRotation = Quaternion.identity;

        Object.Destroy(resource);
    }

    /// <summary>
    /// Clones all in-game effect and sound templates under the bomb, so they move with it; the
    /// sound clones are kept only as children and not referenced again here.
    /// </summary>
    public void AddChildObject()
    {
        Object b;

        //Bomb Components
        //Fire
        string resName = "ships_bombs/Bomb_big_fire";
        GameObject resource = GameObject.Find(resName);
        bombFire =
          (GameObject)Object.Instantiate(resource);
        bombFire.transform.parent = bomb.transform;
        bombFire.transform.localPosition = Vector3.zero;
        bombFire.transform.localRotation = Quaternion.identity;
        bombFire.transform.localScale = new Vector3(1, 1, 1);
        
        //FX Components
        //Fire Animation
        resName = "AllFX/fx_bigexposion";
        resource = GameObject.Find(resName);
        // Like the menu version, the big explosion stays unparented and is placed explicitly on
        // impact.
        burningFire =
          (GameObject)Object.Instantiate(resource);
        burningFire.transform.localPosition = Vector3.zero;
        burningFire.transform.rotation = Quaternion.identity;

        //BurningSmoke
        resName = "AllFX/fx_BurningSmoke";
        resource = GameObject.Find(resName);
        burningSmoke =
          (GameObject)Object.Instantiate(resource);
        burningSmoke.transform.parent = bomb.transform;
        burningSmoke.transform.localPosition = Vector3.zero;
        burningSmoke.transform.localRotation = Quaternion.identity;

        //Burning
        resName = "AllFX/fx_Burning";
        resource = GameObject.Find(resName);
        burning =
          (GameObject)Object.Instantiate(resource);
        burning.transform.parent = bomb.transform;
        burning.transform.localPosition = Vector3.zero;
        burning.transform.localRotation = Quaternion.identity;

        //HitExplosion
        resName = "AllFX/fx_explosion";
        resource = GameObject.Find(resName);
        hitExplosion =
          (GameObject)Object.Instantiate(resource);
        hitExplosion.transform.parent = bomb.transform;
        hitExplosion.transform.localPosition = Vector3.zero;
        hitExplosion.transform.localRotation = Quaternion.identity;

        //WaterSplash
        resName = "AllFX/fx_watersplash";
        resource = GameObject.Find(resName);
        waterSplash =
          (GameObject)Object.Instantiate(resource);
        waterSplash.transform.parent = bomb.transform;
        waterSplash.transform.localPosition = Vector3.zero;
        waterSplash.transform.localRotation = Quaternion.identity;

        //WaterSplash2
        resName = "AllFX/fx_watersplash2";
        resource = GameObject.Find(resName);
        waterSplash2 =
          (GameObject)Object.Instantiate(resource);
        waterSplash2.transform.parent = bomb.transform;
        waterSplash2.transform.localPosition = Vector3.zero;
        waterSplash2.transform.localRotation = Quaternion.identity;

        //WaterRipple
        resName = "AllFX/fx_waterripple";
        resource = GameObject.Find(resName);
        waterRipple =
          (GameObject)Object.Instantiate(resource);
        waterRipple.transform.parent = bomb.transform;
        waterRipple.transform.localPosition = Vector3.zero;
        waterRipple.transform.localRotation = Quaternion.identity;

        //BombSmokeTrail
        resName = "AllFX/fx_bombsmoketrail";
        resource = GameObject.Find(resName);
        tail =
          (GameObject)Object.Instantiate(resource);
        tail.transform.parent = bomb.transform;
        tail.transform.localPosition = Vector3.zero;
        tail.transform.localRotation = Quaternion.identity;

        //BombExplosion
        resName = "AllFX/fx_shootingExposion";
        resource = GameObject.Find(resName);
        bombExplosion =
          (GameObject)Object.Instantiate(resource);
        bombExplosion.transform.parent = bomb.transform;
        bombExplosion.transform.localPosition = Vector3.zero;
        bombExplosion.transform.localRotation = Quaternion.identity;
        bombExplosion.transform.localScale = new Vector3(1, 1, 1);

        //Music Components
        //BombFireCanonMove
        resName = "Sound/SE_Bomb/SE_Canon_Move";
        resource = GameObject.Find(resName);
        b = (GameObject)Object.Instantiate(resource);
        ((GameObject)b).transform.parent = bomb.transform;
        ((GameObject)b).transform.localPosition = Vector3.zero;
        ((GameObject)b).transform.localRotation = Quaternion.identity;

        //Bomb_RocketMove
        resName = "Sound/SE_Bomb/SE_Rocke_Whoosh";
        resource = GameObject.Find(resName);
        b = (GameObject)Object.Instantiate(resource);
        ((GameObject)b).transform.parent = bomb.transform;
        ((GameObject)b).transform.localPosition = Vector3.zero;
        ((GameObject)b).transform.localRotation = Quaternion.identity;

        //Bomb_Fire
        resName = "Sound/SE_Bomb/SE_Fire";
        resource = GameObject.Find(resName);
        b = (GameObject)Object.Instantiate(resource);
        ((GameObject)b).transform.parent = bomb.transform;
        ((GameObject)b).transform.localPosition = Vector3.zero;
        ((GameObject)b).transform.localRotation = Quaternion.identity;

        //Bomb_Hit
        resName = "Sound/SE_Bomb/SE_Hit";
        resource = GameObject.Find(resName);
        b = (GameObject)Object.Instantiate(resource);
        ((GameObject)b).transform.parent = bomb.transform;
        ((GameObject)b).transform.localPosition = Vector3.zero;
        ((GameObject)b).transform.localRotation = Quaternion.identity;

        //SE_MissSplash
        resName = "Sound/SE_Bomb/SE_MissSplash5";
        resource = GameObject.Find(resName);
        b = (GameObject)Object.Instantiate(resource);
        ((GameObject)b).transform.parent = bomb.transform;
        ((GameObject)b).transform.localPosition = Vector3.zero;
        ((GameObject)b).transform.localRotation = Quaternion.identity;
    }

    void Update()
    {
        // Seconds since the current state began.
        float currentTime = Time.time - lastTime;

        switch (bombState)
        {
        case Bomb.BombState.Wait:
            // Before canonWaitTime the launcher turns; after it the shot fires from the muzzle
            // with a flash, the Fire sound, a visible bullet and an active smoke trail.
            if (currentTime > canonWaitTime)
            {
                if (bombExplosion)
                {
                    bombExplosion.transform.position =
                      fireObject.transform.position;
                    bombExplosion.particleEmitter.Emit();
                }
                soundManager.PlayBombTrack(SoundManager.BombSound.Fire);
                lastTime = Time.time;
                bombState = Bomb.BombState.Fly;
                bombBullet.renderer.enabled = true;
                tail.particleEmitter.emit = true;
            }

            else
            {
                if (fromObject.transform.eulerAngles != toRocketRotate.eulerAngles)
                {
                    if (soundManager.isPlayBombTrack(SoundManager.BombSound.CanonMove) == false)
                        soundManager.PlayBombTrack(SoundManager.BombSound.CanonMove);
                    // Slerp clamps its factor to 1, so the turn completes after one second and the
                    // launcher holds the goal rotation until 1.8 s, when the CanonMove sound is
                    // stopped.
                    fromObject.transform.localRotation = Quaternion.Slerp(fromRocketRotate, toRocketRotate, currentTime);
                }
                else
                    soundManager.StopBombTrack(SoundManager.BombSound.CanonMove);
            }

            break;

        case Bomb.BombState.WaitFly:
            // A child with index i waits 0.3 * i seconds, e.g. 0.6 s for the third child, so the
            // children land in sequence.
            if (currentTime > shootWaitTime)
            {
                bombState = Bomb.BombState.Fly;
                bombBullet.renderer.enabled = true;
                lastTime = Time.time;

                //SOUND//
                if ((SceneManager.Mode)scene.GetPlayMode() != SceneManager.Mode.Battle)
                {
                    if ((SceneManager.Phase)scene.GetCurrentPhase() == SceneManager.Phase.Player1)
                        soundManager.PlayBombTrack(SoundManager.BombSound.Bomb_Split);
                    else
                        soundManager.PlayBombTrack(SoundManager.BombSound.Rocke_Whoosh);
                }
            }

            break;

        case Bomb.BombState.Fly:

            // Fly ends on whichever comes first: flyToWaitTime has passed (2.2 s, or 1.0 s for
            // child bombs in Battle mode) or the bomb is within 1 unit of the target.
            if (currentTime > flyToWaitTime ||
	          Mathf.Abs((bomb.transform.position - targetPos).magnitude) < 1.0f)
            {
	            if (menuBomb == false)
	                soundManager.StopBombTrack(SoundManager.BombSound.Rocke_Whoosh);
	            bombState = Bomb.BombState.ToTarget;
	            ToTarget();
	            break;
            }

            // Turns off the muzzle flash emitter that was fired on launch.
            if (bombExplosion)
                bombExplosion.particleEmitter.emit = false;
            
            // The arc pivots around the midpoint between launcher and target, lowered 5 units, so
            // slerping offset vectors around it yields a raised curve.
            centerPos = (targetPos + fromObject.transform.position) / 2;
            centerPos.y -= 5;

            // The start vector is the bomb's current offset, not its launch offset, so each frame
            // covers a growing share of the remaining arc: 20% at 1 s and 44% at 2.2 s.
            Vector3 fromCenter = bomb.transform.position - centerPos;
            Vector3 toCenter = targetPos - centerPos;

            bomb.transform.position = Vector3.Slerp(fromCenter, toCenter, currentTime / 5.0f);
            bomb.transform.position += centerPos;
            bomb.transform.LookAt(targetPos);
            bomb.transform.Rotate(Vector3.up, 180);
            // Scale grows from 0.5 to 10 over the first half second, then stays at 10 since Slerp
            // clamps the factor.
            bomb.transform.localScale = Vector3.Slerp
              (new Vector3(0.5f, 0.5f, 0.5f), new Vector3(10, 10, 10), currentTime / 0.5f);

            if (bombSize == 1)
            {
                // For a splitting shot, the bomb is re-fired from the muzzle once per remaining
                // offset; lastTime resets each time, so the gaps grow by 0.05 s, e.g. four offsets
                // give re-fires after 0.05, 0.10 and 0.15 s. When splitted is true, the
                // short-circuit keeps attackRange, which is null for other weapons, from being
                // read.
                if (splitted == false && currentShot < attackRange.Count)
                {
                    if (currentTime > 0.05f * currentShot)
                    {
                        currentShot++;
                        lastTime = Time.time;
                        bomb.transform.position = fireObject.transform.position;
                        bomb.transform.eulerAngles = fireObject.transform.eulerAngles;
                        bomb.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                        bombExplosion.particleEmitter.emit = true;
                        soundManager.PlayBombTrack(SoundManager.BombSound.Fire);
                        bombExplosion.particleEmitter.Emit();
                    }
                }
                else
                {
                    CamTracking();
                }
            }

            break;

        case Bomb.BombState.ToTarget:

            if (burningFire)
            {
                // Only hits (1 to 5 or 10) and menu bombs animate the big explosion while the
                // impact phase runs.
                if ((hitResult > 0 && hitResult < 6) || hitResult == 10 || menuBomb) 
                {
                    CycleBurningFire();
                }
            }

            // After one second the Destroy state calls DestroySelf each frame until the component
            // is disabled.
            if (currentTime > toTargetWaitTime)
            {
                bombState = Bomb.BombState.Destroy;
            }

            break;

        case Bomb.BombState.Splitted:

            // The split parent waits half a second; its DestroySelf then returns early every frame
            // until the children's markers are gone.
            if (currentTime > 0.5f)
            {
                DestroySelf();
            }

            break;

        case Bomb.BombState.Destroy:

            DestroySelf();
            break;
        }
    }

    public void CycleBurningFire()
    {
        float currentTime = Time.time - lastTime;

        // Timed from the lastTime reset in ToTarget: the explosion grows from 1 to 20 over two
        // seconds while its alpha falls from 1 to 0 over one second.
        burningFire.transform.localScale = Vector3.Slerp
          (new Vector3(1f, 1f, 1f), new Vector3(20f, 20f, 20f),
           currentTime / 2);

        alpha = burningFire.renderer.material.color;
        alpha.a = Mathf.Lerp(1.0f, 0.0f, currentTime / 1.0f);
        burningFire.renderer.material.SetColor("_Color", alpha);

        // Below 0.1 alpha, reached after 0.9 s, the explosion is hidden and its scale reset for
        // the next use.
        if (alpha.a < 0.1f)
        {
            burningFire.transform.localScale = new Vector3(1f, 1f, 1f);
            burningFire.renderer.enabled = false;
        }
    }

    public void SplitBomb()
    {
        Vector2 offset;
        GameObject bombChild;
        Bomb bombChildScript;
        int index;
        // One result per offset, matched by index i to the child that lands on that offset.
        int[] hitResults = scene.GetAttackResult();

        for (int i = 0; i < attackRange.Count; i++)
        {
            offset = (Vector2)attackRange[i];
            index = i + 1;
       	    // Children are found by name, "Bomb1" for the first offset and so on, so that many
       	    // bomb objects with this component must exist in the scene.
       	    bombChild = GameObject.Find("Bomb" + index);
            bombChildScript = bombChild.GetComponent(typeof(Bomb)) as Bomb;
            bombChildScript.enabled = true;

            // Each child aims at the parent's target shifted by its offset, with offset y on the z
            // axis: offset (1, -1) on target (3.5, 0, 4.5) gives (4.5, 0, 3.5). bombSize 0 keeps
            // children off the camera.
            bombChildScript.InitBomb(null, new Vector3(targetPos.x +
                                     offset.x, 0, targetPos.z + offset.y), 0,
                                     shipType - 1, hitResults[i], 0,
                                     index, (0.3f * i));
        }

        // The Splitted state together with hitResult -1 makes ToTarget only hide the parent's
        // meshes and reset its timer, with no hit or water effects.
        splitted = true;
        bombState = Bomb.BombState.Splitted;
        bomb.transform.position = targetPos;
        ToTarget();

        if (!menuBomb)
            soundManager.PlayBombTrack(SoundManager.BombSound.Hit);
        burningFire.transform.position = bomb.transform.position;
    }


    public void CamTracking()
    {
        if (bombSize == 1)
        {
            // camPos is only used for the distance test; the camera itself is moved by the lerp
            // below.
            camPos = bomb.transform.position;
            camPos += bomb.transform.forward * camOffset.z;
            camPos += bomb.transform.up * camOffset.y;
            camPos += bomb.transform.right * camOffset.x;

            // Squared distance, so the split happens within about 10.95 units of the target.
            float distance = (camPos - targetPos).sqrMagnitude;
            
            if (distance < 120.0f && weaponType == 1 && splitted == false)
            {
               SplitBomb();
            }
            
            // The camera slides from its current spot toward the main camera's position, the
            // factor reaching 1 two seconds after lastTime, while still facing the target.
            Vector3 newCamPos = Vector3.Lerp
              (cameraController.GetCurrentCamera().transform.position,
               cameraController.GetCamera(CameraController.CameraList.MainCamera).transform.position,
               ((Time.time - lastTime) / 2));
            
            cameraController.SetCameraPosition(newCamPos);
            cameraController.GetCurrentCamera().transform.LookAt(targetPos);
        }
    }

    /// <summary>
    /// Impact: the bomb drops to the ground plane, its meshes and trail are hidden, and hit or
    /// water effects start, unless this is a split parent. Resetting lastTime starts the ToTarget
    /// timer.
    /// </summary>
    public void ToTarget()
    {
        bomb.transform.position = new Vector3(bomb.transform.position.x,
                                              0, bomb.transform.position.z);

        // Covers the bullet and fire models under the bomb, so nothing solid remains once it
        // lands.
        Component[] meshs = bomb.GetComponentsInChildren(typeof
          (MeshRenderer));

        foreach (MeshRenderer mesh in meshs)
        {
            mesh.renderer.enabled = false;
        }

        if (tail)
            tail.particleEmitter.emit = false;

        if (menuBomb == false)
            soundManager.StopBombTrack(SoundManager.BombSound.Fire);

        // Hit branch; the burning effects are bomb children, so they keep its x and z and only
        // their height is set.
        if ((hitResult > 0 && hitResult < 6) || hitResult == 10)
        {
            if (menuBomb == false)
            {
                soundManager.PlayBombTrack(SoundManager.BombSound.Hit);
            }
            else
            {
                soundManager.PlayTrack(SoundManager.Track.Splash01);
            }

            burning.particleEmitter.emit = true;
            burningSmoke.particleEmitter.emit = true;
            burningFire.renderer.enabled = true;
            burningFire.transform.position = bomb.transform.position;
            hitExplosion.particleEmitter.emit = true;


            burning.transform.position = new Vector3(burning.transform.position.x,
                                                     bombOffsetY, burning.transform.position.z);
            burningSmoke.transform.position = new Vector3(burningSmoke.transform.position.x,
                                                          bombOffsetY, burningSmoke.transform.position.z);
            burningFire.transform.position = new Vector3(burningFire.transform.position.x,
                                                         bombOffsetY, burningFire.transform.position.z);
            hitExplosion.transform.position = new Vector3(hitExplosion.transform.position.x,
                                                          bombOffsetY, hitExplosion.transform.position.z);
        }
        else if (bombState != Bomb.BombState.Splitted)
        {

            // In-game misses splash at the target; menu misses also show the big explosion there
            // and use the second splash effect.
            if (menuBomb == false)
            {
                soundManager.PlayTrack(SoundManager.Track.Splash01);
                waterSplash.transform.position = new Vector3(targetPos.x, bombOffsetY,
                                                            targetPos.z);
                waterSplash.particleEmitter.emit = true;
            }
            else
            {
                burningFire.renderer.enabled = true;
                burningFire.transform.position = targetPos;
                waterSplash2.particleEmitter.emit = true;
                waterSplash2.transform.position = new Vector3(targetPos.x, bombOffsetY, targetPos.z);
                soundManager.PlayTrack(SoundManager.Track.Splash01);
            }

            waterRipple.particleEmitter.emit = true;
            waterRipple.transform.position = new Vector3(waterRipple.transform.position.x,
                                                        bombOffsetY, waterRipple.transform.position.z);
        }

        // Back to launch scale, the same size Fly starts from.
        bomb.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        lastTime = Time.time;
    }
    public BombState GetBombState()
    {
        return bombState;
    }

    /// <summary>
    /// Finishes the bomb; a big bomb also ends the attack and returns the camera and input, which
    /// it can only do once every child is done and no ship is sinking.
    /// </summary>
    public void DestroySelf()
    {
        if (bombSize == 1)
        {
            // Runs once, since this method is re-entered every frame while the big bomb waits.
            if (updatedAttack == false)
            {
                scene.UpdateAttack();
                lastTime = Time.time;
                updatedAttack = true;
            }

            Transform remainSetActTarget =
              GameObject.Find("CombineObject").transform.Find("Destroy");

            // A child's marker is still under CombineObject, so this is retried next frame from
            // the Splitted or Destroy state.
            if (remainSetActTarget)
                return;

            lastTime = Time.time;

            scene.SetBombFinish(true);

            // While a ship is sinking this returns and is retried next frame; otherwise control
            // goes back to the main view.
            if (scene.inGameState != SceneManager.GameState.ShipSinking
              || scene.inGameState == SceneManager.GameState.ShipSinkEnd)
            {
                // Copies the chase camera's pose onto the main camera so the view does not jump
                // when switching.
                Vector3 pos = cameraController.GetCurrentCamera().transform.position;
                Quaternion rot = cameraController.GetCurrentCamera().transform.rotation;

                ((AudioListener)cameraController.GetCurrentCamera().
                 GetComponent(typeof(AudioListener))).enabled = false;
                cameraController.SwitchCamera(CameraController.CameraList.MainCamera);
                ((AudioListener)cameraController.GetCurrentCamera().
                 GetComponent(typeof(AudioListener))).enabled = true;
                cameraController.SetCameraPosition(pos);
                cameraController.SetCameraRotation(rot);
                fromObject.transform.localRotation = fromRocketRotate;

                // Input comes back and Update stops, ending the per-frame retries.
                touchController.enabled = true;
                bombScript.enabled = false;
                updatedAttack = false;
                bomb.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

                // An undecided game returns to the attack view; a decided one ends the game once
                // the sinking has finished.
                if ((SceneManager.Phase)scene.GetWinPlayer() == SceneManager.Phase.UnknownPlayer)
                {
                    scene.BackGeneralView(SceneManager.GameState.AttackShip);
                }
                else if (scene.inGameState == SceneManager.GameState.ShipSinkEnd)
                {
                    scene.SetGameState(SceneManager.GameState.GameEnd);
                    scene.ShowEndGame();
                }
            }
            else
            {
                return;
            }
        }

        // Stops all particle emitters this bomb may have started.
        waterSplash.particleEmitter.emit = false;
        waterSplash2.particleEmitter.emit = false;
        waterRipple.particleEmitter.emit = false;
        burning.particleEmitter.emit = false;
        burningSmoke.particleEmitter.emit = false;
        hitExplosion.particleEmitter.emit = false;

        Destroy(bombBullet);
        // Removed immediately, not at the end of the frame, so a marker check in the same frame
        // already sees it gone.
        DestroyImmediate(destroyTarget);

        // A menu bomb goes back to the idle None state and drops its temporary launcher.
        if (menuBomb)
        {
            menuBomb = false;
            bombState = Bomb.BombState.None;
            Destroy(fromObject);
        }
        else
        {
            // Grid markers sit half a unit below the stored target, returning to the cell corner,
            // e.g. (3.5, 0, 4.5) gives (3, -0.5, 4). A split parent leaves none; its children do.
            if (weaponType != 1)
            {
                //3DGrid//
                if (hitResult > 0 && hitResult < 6)
                {
                    // Result 1 to 5 marks a hit; every other value, 10 included, gets a miss
                    // marker outside Battle mode.
                    scene.Create3DIndicator(GridInfo.GridIndex.AttackGrid,
                                            SceneManager.GridColor.Hit,
                                            0, targetPos - Vector3.one / 2);
                }
                else if ((SceneManager.Mode)scene.GetPlayMode() != SceneManager.Mode.Battle)
                {
                    scene.Create3DIndicator(GridInfo.GridIndex.AttackGrid,
                                            SceneManager.GridColor.Miss,
                                            0, targetPos - Vector3.one / 2);
                }
                else if (hitResult != 6)
                {
                    // In Battle mode result 6 leaves no marker.
                    scene.Create3DIndicator(GridInfo.GridIndex.AttackGrid,
                                            SceneManager.GridColor.Miss,
                                            0, targetPos - Vector3.one / 2);
                }

                bombScript.enabled = false;
            }


            // After player 2's shot outside Battle mode, the last bomb to finish, with no marker
            // left, combines the record meshes and passes the turn unless a ship is sinking.
            if ((SceneManager.Phase)scene.GetCurrentPhase() == SceneManager.Phase.Player2)
            {
                Transform destroyR2 = GameObject.Find("CombineObject").transform.Find("Destroy");

                if (destroyR2 == null
                  && ((SceneManager.Mode)scene.GetPlayMode() != SceneManager.Mode.Battle))
                {
                    if (player2Record == false)
                    {
                        player2Record = GameObject.Find("Resource/player2Record");
                        player2RecordChild = player2Record.GetComponent(typeof
                          (CombineChildren)) as CombineChildren;
                    }

                    player2RecordChild.StartCombinChildren();

                    if (scene.inGameState != SceneManager.GameState.ShipSinking)
                        scene.SwapPlayer();

                    scene.SetBombFinish(true);
                }
            }

            // Hit results 1 to 5 map to fire indices 0 to 4.
            if(hitResult > 0 && hitResult < 6 )
		          scene.ShowFire(hitResult - 1);
        }
    }
}
