// Stand-in for the Unity engine: touch/key input fed by the player, iPhone input and settings, Screen.
using System.Linq;

namespace UnityEngine
{
    public struct Touch
    {
        internal int m_fingerId, m_tapCount;
        internal Vector2 m_position, m_deltaPosition;
        internal float m_deltaTime;
        internal TouchPhase m_phase;

        public int fingerId { get { return m_fingerId; } }
        public Vector2 position { get { return m_position; } }
        public Vector2 deltaPosition { get { return m_deltaPosition; } }
        public float deltaTime { get { return m_deltaTime; } }
        public int tapCount { get { return m_tapCount; } }
        public TouchPhase phase { get { return m_phase; } }
    }

    // The older iPhone-only touch, with the same content.
    public struct iPhoneTouch
    {
        internal Touch t;

        public Vector2 position { get { return t.position; } }
        public int tapCount { get { return t.tapCount; } }
    }

    public struct AccelerationEvent { }

    public static class Input
    {
        public static Touch[] touches { get { return (Touch[])Player.touches.Clone(); } }
        public static int touchCount { get { return Player.touches.Length; } }
        public static Touch GetTouch(int index) { return Player.touches[index]; }
        public static bool multiTouchEnabled { get; set; } = true;

        public static bool GetKey(KeyCode key) { return Player.keysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Player.keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return Player.keysUp.Contains(key); }
        public static bool anyKey { get { return Player.keysHeld.Count > 0; } }

        // The mouse follows the first finger, as on a touch device.
        public static Vector3 mousePosition { get { return Player.touches.Length > 0 ? (Vector3)Player.touches[0].position : Vector3.zero; } }
        public static bool GetMouseButton(int button) { return button == 0 && Player.touches.Length > 0; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Player.touches.Any(t => t.phase == TouchPhase.Began); }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Player.touches.Any(t => t.phase == TouchPhase.Ended); }

        // No sensors, axes, buttons or joysticks here.
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static AccelerationEvent[] accelerationEvents { get { return new AccelerationEvent[0]; } }
        public static int accelerationEventCount { get { return 0; } }
        public static AccelerationEvent GetAccelerationEvent(int index) { return new AccelerationEvent(); }
        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.Unknown; } }
        public static float GetAxis(string axisName) { return 0; }
        public static float GetAxisRaw(string axisName) { return 0; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static string[] GetJoystickNames() { return new string[0]; }
        public static void ResetInputAxes() { }
    }

    public static class iPhoneInput
    {
        public static iPhoneTouch GetTouch(int index) { return new iPhoneTouch { t = Player.touches[index] }; }
    }

    public static class iPhoneSettings
    {
        /// <summary>
        /// These are fixed values, where Unity reports the device it runs on.
        /// </summary>
        public static iPhoneGeneration generation { get { return iPhoneGeneration.Unknown; } }
        public static string model { get { return "StandIn"; } }
        public static bool screenCanDarken { get; set; } = true;
        public static iPhoneScreenOrientation screenOrientation { get; set; }
    }

    public static class iPhoneKeyboard
    {
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
    }

    public static class Screen
    {
        public static int width { get { return Player.width; } }
        public static int height { get { return Player.height; } }
    }
}
