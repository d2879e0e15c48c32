using UnityEngine;

/// <summary>
/// Slides the menu camera (Camera/SlideCamera) to the spot of the chosen panel over slideTime
/// seconds and then opens that panel through MainMenuPanel.SetUI. The spots are set in the scene,
/// one per panel in MainMenuPanel.UI order.
/// </summary>
public class MenuCamera : MonoBehaviour
{
    public Vector3[] panelPosition = new Vector3[7];
    public float slideTime = 0.5f;

    private Transform slideCamera;
    private MainMenuPanel mainMenu;
    private Vector3 startPosition;
    private float startTime;
    private bool sliding = false;
    private int targetUI;

    void Start()
    {
        slideCamera = GameObject.Find("Camera/SlideCamera").transform;
        mainMenu = (MainMenuPanel)GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel));
    }

#if !CLASSIC
    public void SlideCamera(MainMenuPanel.UI toUI)
    {
        SlideCamera((int)toUI);
    }
#endif

    /// <summary>
    /// A new slide starts from wherever the camera is, even halfway through another one.
    /// </summary>
    public void SlideCamera(int toUI)
    {
        targetUI = toUI;
        startPosition = slideCamera.position;
        startTime = Time.time;
        sliding = true;
    }

    void Update()
    {
        if (!sliding) return;
        float t = (Time.time - startTime) / slideTime;
        slideCamera.position = Vector3.Lerp(startPosition, panelPosition[targetUI], t);
        if (t < 1) return;
        sliding = false;
#if CLASSIC
        mainMenu.SetUI(targetUI);
#else
        mainMenu.SetUI((MainMenuPanel.UI)targetUI);
#endif
    }
}
