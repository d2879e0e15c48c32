using UnityEngine;

/// <summary>
/// Values are ordinal, so reordering changes any stored or serialized value.
/// </summary>
public enum SupportedResolution {
    Resolution1024x768,
    Resolution1024x600,
    Resolution800x480,
    Resolution480x320,
    Resolution320x240,
    Resolution320x240_480320Resource,
    Resolution960x640,
    // The game's files each name these seven values in their own words (what each branch does
    // tells which is which); one line per value.
    IPHONE = 0, Width_768 = 0, iPadMini = 0, iPad = 0, res1024x768 = 0, IPAD_RETINA = 0, Size1024 = 0, NORMAL = 0,
    IPAD = 1, Width_480 = 1, iPhone5 = 1, iPad_Retina = 1, res960x640 = 1, IPAD_8_3INCH = 1, Size1024_ASPECT = 1,
    IPAD_2 = 2, Width_960 = 2, iPhone4 = 2, HD = 2, res960x540 = 2, IPAD_HD = 2, Size1024_AUTO = 2,
    STANDARD = 3, Width_1280 = 3, NormalDevice = 3, res2048x1536 = 3,
    IPHONE_RETA = 4, iPhone3GS = 4, iPhone = 4, res480x320 = 4, RESOLUTION_2048 = 4, SizeIpad = 4, TABLET = 4,
    IPAD_RETA = 5, Width_1536 = 5, iPad2 = 5, iPad_Low = 5, res1136x640 = 5,
    IPHONE_4 = 6, Width_1080 = 6, Android800 = 6, res2048x1536withShadow = 6,
};
	
public class iTouch : MonoBehaviour {
}
