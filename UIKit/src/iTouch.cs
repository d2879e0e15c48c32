/*
 * Lists the supported screen resolutions; the iTouch component declares no members.
 */
using UnityEngine;

public enum SupportedResolution {
    Resolution1024x768,
    Resolution1024x600,
    Resolution800x480,
    Resolution480x320,
    Resolution320x240,
    Resolution320x240_480320Resource,
    Resolution960x640,
};
	
public class iTouch : MonoBehaviour {
}
