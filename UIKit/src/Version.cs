/*
 * Chooses one SupportedResolution layout from the live Screen size and platform, then derives a UI
 * scale and a logical screen width and height from that choice. BestFitResolution is the only
 * decision point. BestFitScale, SCREEN_WIDTH and SCREEN_HEIGHT re-evaluate it on every read, so
 * their results track any change in Screen dimensions. The remaining flags are fixed values or
 * exact pixel matches.
 */
using UnityEngine;

public class Version
{
    public static Vector2 BestFitScale
    {
        get
        {
            // All layouts that BestFitResolution can return get scale 1, except the smallest,
            // which gets 0.66. The 0.3125 fallback applies only to enum values not matched here.
            if (BestFitResolution == SupportedResolution.Resolution1024x768)
            {
                return new Vector2(1f, 1f);
            }
            if (BestFitResolution == SupportedResolution.Resolution1024x600)
            {
                return new Vector2(1f, 1f);
            }
            if (BestFitResolution == SupportedResolution.Resolution800x480)
            {
                return new Vector2(1f, 1f);
            }
            if (BestFitResolution == SupportedResolution.Resolution480x320 || BestFitResolution == SupportedResolution.Resolution960x640)
            {
                return new Vector2(1f, 1f);
            }
            if (BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
            {
                return new Vector2(0.66f, 0.66f);
            }
            return new Vector2(0.3125f, 0.3125f);
        }
    }

    public static SupportedResolution BestFitResolution
    {
        get
        {
            // Width is tested before height. A 1024x600 screen therefore falls to
            // Resolution800x480, not Resolution1024x600.
            if (Screen.width >= 1024)
            {
                if (Screen.height >= 768)
                {
                    return SupportedResolution.Resolution1024x768;
                }
                return SupportedResolution.Resolution800x480;
            }
            // For widths 800 to 1023, the iPhone player maps to the 960x640 layout. Every other
            // platform maps to 800x480, so a 960x640 Android screen gets 800x480.
            if (Screen.width >= 800)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    return SupportedResolution.Resolution960x640;
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    return SupportedResolution.Resolution800x480;
                }
                return SupportedResolution.Resolution800x480;
            }
            if (Screen.width >= 480)
            {
                return SupportedResolution.Resolution480x320;
            }
            // Any width under 480, such as 320x240, lands here.
            return SupportedResolution.Resolution320x240_480320Resource;
        }
    }

    public static bool IS_IPHONE_VERSION
    {
        get
        {
            // Only exact landscape dimensions match, so a screen reporting 320x480 returns false.
            if (Screen.width == 480 && Screen.height == 320)
            {
                return true;
            }
            if (Screen.width == 960 && Screen.height == 640)
            {
                return true;
            }
            return false;
        }
    }

    public static bool IS_FULL_VERSION
    {
        get
        {
            // Logs on each read, so callers polling it every frame fill the log.
            Debug.Log("FULL VERSION");
            return true;
        }
    }

    public static bool IS_SCREEN_LANDSCAPE
    {
        get
        {
            return true;
        }
    }

    public static int SCREEN_WIDTH
    {
        get
        {
            if (BestFitResolution == SupportedResolution.Resolution1024x768)
            {
                return 1024;
            }
            if (BestFitResolution == SupportedResolution.Resolution1024x600)
            {
                return 1024;
            }
            if (BestFitResolution == SupportedResolution.Resolution800x480)
            {
                // The 800x480 layout reports real pixels rather than a fixed size. A 1024x600
                // screen yields 1024 here and 600 for SCREEN_HEIGHT.
                return Screen.width;
            }
            if (BestFitResolution == SupportedResolution.Resolution480x320 || BestFitResolution == SupportedResolution.Resolution960x640)
            {
                // A 960x640 screen shares the 480x320 logical size while BestFitScale stays 1.
                return 480;
            }
            if (BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
            {
                return 320;
            }
            return 320;
        }
    }

    public static int SCREEN_HEIGHT
    {
        get
        {
            if (BestFitResolution == SupportedResolution.Resolution1024x768)
            {
                return 768;
            }
            if (BestFitResolution == SupportedResolution.Resolution1024x600)
            {
                return 600;
            }
            if (BestFitResolution == SupportedResolution.Resolution800x480)
            {
                return Screen.height;
            }
            if (BestFitResolution == SupportedResolution.Resolution480x320 || BestFitResolution == SupportedResolution.Resolution960x640)
            {
                return 320;
            }
            if (BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
            {
                // Matches the 320 width above for the smallest layout.
                return 240;
            }
            return 240;
        }
    }
}
