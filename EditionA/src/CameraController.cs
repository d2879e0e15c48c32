using System.Collections;
using UnityEngine;

/// <summary>
/// The in-game cameras: the Camera children of GameScript/Camera, in their order (the classic
/// scripts pass the positions as ints: 0 the main view, 3 the shooting view, 8 the computer's
/// view). One is current and the others are switched off. The current camera can lerp to a pose,
/// follow a target, glide after a finger drag and turn to the other player's side. A camera handed
/// to CastAttack aims the target ship's shot at the attack zone from the centre of its view.
/// </summary>
public class CameraController : MonoBehaviour
{
    public enum CameraList { MainCamera = 0, SlideCamera = 1, AICamera = 8 }

    /// <summary>
    /// World units per pixel of drag, degrees per pixel of a two-finger pan, the share of a glide
    /// kept each frame, and where a picked ship is viewed from.
    /// </summary>
    public float moveScale = 0.05f;
    public float rotateScale = 0.3f;
    public float glide = 0.9f;
    public Vector3 shipViewOffset = new Vector3(0, 8, -8);

    private const int ShootingCamera = 3;

    private ArrayList cameras = new ArrayList();
    private int currentIndex = 0;
    private Vector3 homePosition;
    private Quaternion homeRotation;
    private int shootingPhase = 0;
    private bool swapping = false;
    private Vector3 storedPosition;
    private Quaternion storedRotation;
    private bool lerping = false;
    private float lerpStart;
    private float lerpTime;
    private Vector3 lerpFromPosition;
    private Vector3 lerpToPosition;
    private Quaternion lerpFromRotation;
    private Quaternion lerpToRotation;
    private GameObject lookAtTarget;
    private Camera castCamera;
    private int moveIndex;
    private Vector3 moveValue = Vector3.zero;
    private float rotateValue = 0;

    void Awake()
    {
        foreach (Transform child in transform)
        {
            cameras.Add(child.gameObject.camera);
        }
        for (int i = 0; i < cameras.Count; i++)
        {
            ((Camera)cameras[i]).enabled = (i == currentIndex);
        }
        homePosition = GetCamera(CameraList.MainCamera).transform.position;
        homeRotation = GetCamera(CameraList.MainCamera).transform.rotation;
    }

    void Update()
    {
        Transform current = GetCurrentCamera().transform;
        if (lerping)
        {
            float t = (Time.time - lerpStart) / lerpTime;
            current.position = Vector3.Lerp(lerpFromPosition, lerpToPosition, t);
            current.rotation = Quaternion.Slerp(lerpFromRotation, lerpToRotation, t);
            if (t < 1) return;
            lerping = false;
            // A cast waits for the lerp into its view, then takes over from the same pose.
            if (castCamera) SwitchCamera(cameras.IndexOf(castCamera));
            // The turn to a player's side ends the swap: that player sets up (head to head, before
            // the battle and on its first turn), or is told it is their turn.
            SceneManager scene = SceneManager.GetInstance();
            if (swapping && (scene.inGameState == SceneManager.GameState.SwapPlayer || scene.inGameState == SceneManager.GameState.FirstPlaying))
                scene.SetGameState(scene.GetFinishSetup() && scene.inGameState == SceneManager.GameState.SwapPlayer ? SceneManager.GameState.PlayingMsg : SceneManager.GameState.WaitSetUp);
            swapping = false;
        }
        else if (lookAtTarget)
        {
            current.LookAt(lookAtTarget.transform);
        }

        if (moveValue != Vector3.zero || rotateValue != 0)
        {
            Transform moving = GetCamera(moveIndex).transform;
            Vector3 right = moving.right;
            Vector3 ahead = moving.forward;
            right.y = 0;
            ahead.y = 0;
            // The scene follows the finger, so the camera goes the other way; z zooms along the view.
            moving.position = moving.position - (right * moveValue.x + ahead * moveValue.y - moving.forward * moveValue.z) * moveScale;
            moving.rotation = Quaternion.Euler(0, rotateValue * rotateScale, 0) * moving.rotation;
            moveValue = moveValue * glide;
            rotateValue = rotateValue * glide;
            if (moveValue.magnitude < 0.01f) moveValue = Vector3.zero;
            if (Mathf.Abs(rotateValue) < 0.01f) rotateValue = 0;
        }

        if (castCamera && castCamera == GetCurrentCamera()) CastAim();
    }

    private void CastAim()
    {
        GameObject ship = SceneManager.GetInstance().GetTargetShip();
        RaycastHit hit;
        Ray ray = castCamera.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        if (!ship || !GameObject.Find("Map/AttackZone").collider.Raycast(ray, out hit, Mathf.Infinity)) return;
        ShipController shipController = (ShipController)ship.GetComponent(typeof(ShipController));
        Vector2 aim = new Vector2(hit.point.x, hit.point.z);
        if (shipController.AttackRangeValid(aim)) shipController.ShowAttackRange(aim, true);
    }

    public Camera GetCamera(int index)
    {
        return (Camera)cameras[index];
    }

    public Camera GetCamera(CameraList camera)
    {
        return GetCamera((int)camera);
    }

    public Camera GetCurrentCamera()
    {
        return GetCamera(currentIndex);
    }

    public int GetCurrentCameraIndex()
    {
        return currentIndex;
    }

    /// <summary>
    /// Leaving the casting camera ends its cast.
    /// </summary>
    public void SwitchCamera(int index)
    {
        GetCurrentCamera().enabled = false;
        currentIndex = index;
        GetCurrentCamera().enabled = true;
        if (castCamera != GetCurrentCamera() && !lerping) castCamera = null;
    }

    public void SwitchCamera(CameraList camera)
    {
        SwitchCamera((int)camera);
    }

    public void SetCameraPosition(Vector3 position)
    {
        GetCurrentCamera().transform.position = position;
    }

    public void SetCameraRotation(Quaternion rotation)
    {
        GetCurrentCamera().transform.rotation = rotation;
    }

    /// <summary>
    /// The main camera goes back to the side of the player on turn over one second. The two players
    /// sit on opposite sides of the origin, so player two's view is player one's turned half round
    /// the world's up axis. The shooting view turns with it, so each player aims at the other's grid.
    /// </summary>
    public void SwapPlayerCamera(int phase)
    {
        SwitchCamera(CameraList.MainCamera);
        Quaternion turn = Quaternion.Euler(0, phase * 180, 0);
        SetLerpAtTarget(turn * homePosition, turn * homeRotation, 1);
        // The shooting view keeps where its player last aimed; it turns only when the side changes.
        if (phase != shootingPhase)
        {
            Quaternion halfTurn = Quaternion.Euler(0, 180, 0);
            GetCamera(ShootingCamera).transform.position = halfTurn * GetShootingPos();
            GetCamera(ShootingCamera).transform.rotation = halfTurn * GetShootingRotation();
            shootingPhase = phase;
        }
        swapping = true;
    }

    public void SetLerpAtTarget(Vector3 position, Quaternion rotation, float time)
    {
        // Another view ends a cast: the main camera takes over from the cast camera's pose, which
        // stays where the player aimed.
        if (castCamera && castCamera == GetCurrentCamera())
        {
            GetCamera(CameraList.MainCamera).transform.position = castCamera.transform.position;
            GetCamera(CameraList.MainCamera).transform.rotation = castCamera.transform.rotation;
            SwitchCamera(CameraList.MainCamera);
        }
        lerpFromPosition = GetCurrentCamera().transform.position;
        lerpFromRotation = GetCurrentCamera().transform.rotation;
        lerpToPosition = position;
        lerpToRotation = rotation;
        lerpStart = Time.time;
        lerpTime = time;
        lerping = true;
    }

    public void SetLerpAtTarget(GameObject target, float time)
    {
        SetLerpAtTarget(target.transform.position, target.transform.rotation, time);
    }

    public bool GetLerping()
    {
        return lerping;
    }

    public void SetLookAtTarget(GameObject target)
    {
        lookAtTarget = target;
    }

    public void StoreCameraPos()
    {
        storedPosition = GetCurrentCamera().transform.position;
        storedRotation = GetCurrentCamera().transform.rotation;
    }

    /// <summary>
    /// Lerps to the ship's view over one second and then follows the ship; store keeps the pose to
    /// come back to with restoreShipCam.
    /// </summary>
    public void SetShipCam(GameObject ship, bool store)
    {
        if (store) StoreCameraPos();
        Vector3 position = ship.transform.position + shipViewOffset;
        SetLerpAtTarget(position, Quaternion.LookRotation(ship.transform.position - position, Vector3.up), 1);
        SetLookAtTarget(ship);
    }

    public void restoreShipCam()
    {
        SetLerpAtTarget(storedPosition, storedRotation, 1);
    }

    public Vector3 GetShootingPos()
    {
        return GetCamera(ShootingCamera).transform.position;
    }

    public Quaternion GetShootingRotation()
    {
        return GetCamera(ShootingCamera).transform.rotation;
    }

    public void CastAttack(Camera camera)
    {
        castCamera = camera;
        lookAtTarget = null;
    }

    public void setMoveValue(int index, Vector3 move)
    {
        moveIndex = index;
        moveValue = move;
    }

    public void setRotate(int index, int value)
    {
        moveIndex = index;
        rotateValue = value;
    }

    public void FreezeCamMovement()
    {
        moveValue = Vector3.zero;
        rotateValue = 0;
    }
}
