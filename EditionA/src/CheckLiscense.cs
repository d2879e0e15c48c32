using UnityEngine;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Asks the licence service, through the javabridge plugin as the game's other Android calls do.
/// Only the Android player has the bridge; anywhere else there is no service to reach, so the
/// answer is CannotAscessServer.
/// </summary>
public class CheckLiscense
{
    /// <summary>
    /// NotYetCheckd is first, so a state field that was never set reads as not checked.
    /// </summary>
    public enum LiscenseState
    {
        NotYetCheckd,
        Liscensed,
        NotLiscensed,
        CannotAscessServer
    }

    /// <summary>
    /// The plugin answers with the name of a LiscenseState, as an ANSI C string.
    /// </summary>
    [DllImport("javabridge")]
    private static extern IntPtr SendLiscenseRequest();

    public static LiscenseState Check()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return LiscenseState.CannotAscessServer;
        }
        String result = Marshal.PtrToStringAnsi(SendLiscenseRequest());
        if (result == LiscenseState.Liscensed.ToString()) return LiscenseState.Liscensed;
        if (result == LiscenseState.NotLiscensed.ToString()) return LiscenseState.NotLiscensed;
        return LiscenseState.CannotAscessServer;
    }
}
