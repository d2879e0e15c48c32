/*
 * Handles touch input on the main menu. Each frame, Update sends touches to the option panel when
 * the main menu panel reports interface 3, and otherwise to the main-menu handlers. A new touch
 * either dismisses the splash or casts a ray from the slide camera against the WorldCollision
 * layer. A hit on the water surface drops the menu bomb, while a hit on anything other than the
 * player ship presses it as a button. The ray, the hit result and the hit flag are fields, so a
 * press found in PickItem is carried over to the TouchEnd coroutine, which later passes it to the
 * panel.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenuTouchControl : MonoBehaviour
{
    public int touchZoneWidth;
    public int touchZoneHeight;
    private OptionPanel menuOption;
    private MainMenuPanel mainMenuPanel;
    private MainMenuTouchControl mainMenuTouchControl;
    private bool isHitButton;
    private UnityScript.Lang.Array levelButtonArea;
    private int leftStickTouchId;
    private Ray ray;
    private Touch touch;
    private RaycastHit hitObject;
    private Camera currentCamera;
    private Bomb bomb;
    private GameObject waterSplash;
    private Animation[] buttonsAnimation;

    public MainMenuTouchControl()
    {
        touchZoneWidth = 60;
        touchZoneHeight = 60;
        levelButtonArea = new UnityScript.Lang.Array();
    }

    public virtual void Start()
    {
        currentCamera = (Camera)GameObject.Find("Camera/SlideCamera").GetComponent(typeof(Camera));
        bomb = (Bomb)GameObject.Find("Resource/MenuBomb").GetComponent(typeof(Bomb));
        mainMenuPanel = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;
        mainMenuTouchControl = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuTouchControl)) as MainMenuTouchControl;
        menuOption = GameObject.Find("UI/MainMenu").GetComponent(typeof(OptionPanel)) as OptionPanel;
        // The effects group is spawned only so the ripple effect can be copied out of the scene;
        // the copy outlives the group destroyed below.
        GameObject allFX = (GameObject)Instantiate(Resources.Load("PrefabGroup/FX/AllFX"));
        waterSplash = (GameObject)Instantiate(GameObject.Find("fx_waterripple"));
        waterSplash.transform.localPosition = Vector3.zero;
        waterSplash.transform.localRotation = Quaternion.identity;
        Destroy(allFX);
        // The order of these five animations only matters for the loop in TouchEnd, which resets
        // every one of them.
        buttonsAnimation = new Animation[5];
        buttonsAnimation[0] = GameObject.Find("menub_singleplayer").GetComponent(typeof(Animation)) as Animation;
        buttonsAnimation[1] = GameObject.Find("menub_head2head").GetComponent(typeof(Animation)) as Animation;
        buttonsAnimation[2] = GameObject.Find("menub_ranking").GetComponent(typeof(Animation)) as Animation;
        buttonsAnimation[3] = GameObject.Find("menub_options").GetComponent(typeof(Animation)) as Animation;
        buttonsAnimation[4] = GameObject.Find("menub_about").GetComponent(typeof(Animation)) as Animation;
    }

    public virtual void Update()
    {
        if (mainMenuPanel.GetCurrentInterface() == 3)
            UpdateOption();
        else
            UpdateMainMenu();
    }

    public virtual void UpdateOption()
    {
        int touchCount = Input.touchCount;
        for (int index = 0; index < touchCount; index = checked(index + 1))
        {
            touch = Input.GetTouch(index);
            // While options are shown, only moved and ended touches are forwarded, always with -1
            // as the first argument.
            if (touch.phase == TouchPhase.Moved)
                menuOption.TouchOnOption(-1, touch);
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                menuOption.SetLastAjust(-1);
        }
    }

    public virtual void UpdateMainMenu()
    {
        int touchCount = Input.touchCount;
        for (int index = 0; index < touchCount; index = checked(index + 1))
        {
            touch = Input.GetTouch(index);
            if (touch.phase == TouchPhase.Began)
                TouchBegin(touch);
            else if (touch.phase == TouchPhase.Moved)
                TouchMoved(touch);
            else if (touch.phase == TouchPhase.Stationary)
                TouchStationary(touch);
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                StartCoroutine(TouchEnd(touch));
        }
    }

    public virtual void TouchBegin(Touch touch)
    {
        // While the splash is drawn, a new touch only hides it and never raycasts, so the first
        // tap cannot also press a button.
        if (mainMenuPanel.GetDrawSplash())
            mainMenuPanel.DrawSplash(false);
        else
        {
            ray = currentCamera.ScreenPointToRay(touch.position);
            PickItem();
        }
    }

    public virtual void TouchMoved(Touch touch)
    {
    }

    public virtual void TouchStationary(Touch touch)
    {
    }

    public virtual IEnumerator TouchEnd(Touch touch)
    {
        if (isHitButton)
        {
            // The flag is cleared before the wait, so a second touch ending in the same frame
            // starts a coroutine that does nothing.
            isHitButton = false;
            // Disabling the component stops Update from starting new presses, but this coroutine
            // keeps running after the wait.
            mainMenuTouchControl.enabled = false;
            yield return new WaitForSeconds(0.2f);
            // The hit stored by PickItem is passed on, so a later raycast must not overwrite it
            // during the 0.2 s delay.
            mainMenuPanel.TouchOnButton(hitObject);
            for (int index = 0; index < 5; index = checked(index + 1))
            {
                buttonsAnimation[index].Play("idle");
                buttonsAnimation[index].wrapMode = WrapMode.PingPong;
            }
        }
    }

    public virtual void PickItem()
    {
        // If a press is already pending, new touches are ignored until TouchEnd consumes it.
        if (isHitButton)
            return;
        // The last argument is the layer mask, so the WorldCollision layer index is shifted into its bit.
        if (Physics.Raycast(ray, out hitObject, float.PositiveInfinity, 1 << LayerMask.NameToLayer("WorldCollision")))
            isHitButton = true;
        // A hit first sets the flag, and the cases below decide whether it stays set. Only the
        // button case keeps it true.
        if (isHitButton)
        {
            if (hitObject.transform.gameObject.tag == "PlayerShip")
                isHitButton = false;
            else if (hitObject.transform.gameObject.name == "watersurface_01")
            {
                // A bomb is spawned at the touch point only when the bomb reports state -1. A tap
                // on the water never counts as a button press either way.
                if (bomb.GetBombState() == -1)
                    bomb.InitMenuBomb(touch.position);
                isHitButton = false;
            }
            else
            {
                ((Animation)hitObject.collider.GetComponent(typeof(Animation))).Play("down");
                ((Animation)hitObject.collider.GetComponent(typeof(Animation))).wrapMode = WrapMode.Once;
                // The ripple copy is moved to the exact hit point, so one emitter serves every
                // button press.
                waterSplash.transform.position = hitObject.point;
                waterSplash.particleEmitter.Emit();
                mainMenuPanel.PlayTrack(1);
            }
        }
    }

    public virtual void Main()
    {
    }
}
