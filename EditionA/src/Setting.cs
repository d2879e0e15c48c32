/*
 * Supplies the game's version string and a set of build switches. On Android the version comes
 * from the native javabridge library through P/Invoke. A fixed fallback string is returned on
 * other platforms or when the native call gives an empty string, and every flag getter returns
 * false.
 */
using System;
using System.Runtime.InteropServices;

public class Setting
{	
	[DllImport("javabridge")]
	static extern IntPtr GetVersionName();
	
	static string _GetVersionName()
	{
        UnityEngine.Debug.Log("GetVersionName");
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
        {
            IntPtr ptr = GetVersionName();
            // Reads the returned pointer as a null-terminated ANSI string.
            String version = Marshal.PtrToStringAnsi(ptr);
            if(version != string.Empty)
                return version;
        }
        
        return "1.0.4";
	}
	
	public static string VersionString
    {
        // Calls into the native library again on every read, since nothing is cached.
        get { return _GetVersionName(); }
    }

    public static bool IS_DEBUG
    {
        get { return false; }
    }

    public static bool IS_DIRECT_EXECUTE_SCENE
    {
        get { return false; }
    }

    public static bool IS_SHOW_RANK
    {
        get { return false; }
    }

    public static bool SHOW_RANK_WITH_MEDAL
    {
        get { return false; }
    }

    public static bool SHOW_INPUT_NAME
    {
        get { return false; }
    }

    public static bool RESTORE_RMS
    {
        get { return false; }
    }

    public static bool SHOW_FPS
    {
        get { return false; }
    }

    public static bool KILL_ALL_SHIPS
    {
        get { return false; }
    }

    public static bool INFINITE_ACTION_POINT
    {
        get { return false; }
    }

    public static bool SHOW_ALL_SHIP_ON_THE_BEGINNING
    {
        get { return false; }
    }
}
