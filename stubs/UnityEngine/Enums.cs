// Stand-in for the Unity engine: the plain enums the game uses (values as in Unity).
namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode { Escape = 27 }

    // StandIn is this stand-in's own platform and the default: never Android or an iPhone.
    public enum RuntimePlatform { StandIn = 0, IPhonePlayer = 8, Android = 11 }

    public enum iPhoneGeneration
    {
        Unknown = 0, iPhone = 1, iPhone3G = 2, iPhone3GS = 3, iPodTouch1Gen = 4, iPodTouch2Gen = 5,
        iPodTouch3Gen = 6, iPad1Gen = 7, iPhone4 = 8, iPodTouch4Gen = 9
    }

    // Landscape is another name for LandscapeLeft, as in Unity.
    public enum iPhoneScreenOrientation { Unknown = 0, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4 }

    public enum DeviceOrientation { Unknown = 0, LandscapeLeft = 3, LandscapeRight = 4 }

    public enum WrapMode { Once = 1, PingPong = 4 }

    public enum TextAnchor { UpperLeft = 0 }
}
