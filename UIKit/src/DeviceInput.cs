/*
 * Static facade over UnityEngine.Input in which every property and method forwards directly to the
 * Input member of the same name, with no state, buffering or conversion added. The buttons, scroll
 * window, touch handler and tap tracker read touches through it, so changing a body here changes
 * input for all of them at once.
 */
using UnityEngine;

/// <summary>
/// @file Utility_Input.cs
/// @brief Input の代わりに利用する機能拡張クラス
/// @bug none
/// </summary>
public class DeviceInput {
	public static Vector3 mousePosition { get { return Input.mousePosition; } }
	public static bool anyKey { get { return Input.anyKey; } }
	public static Vector3 acceleration { get { return Input.acceleration; } }
	public static AccelerationEvent[] accelerationEvents { get { return Input.accelerationEvents; } }
	public static int accelerationEventCount { get { return Input.accelerationEventCount; } }
	public static Touch[] touches { get { return Input.touches; } }
	public static int touchCount { get { return Input.touchCount; } }
	/// <summary>
	/// This is the only writable member, and assigning it sets Input.multiTouchEnabled, which also
	/// affects code that reads Input directly.
	/// </summary>
	public static bool multiTouchEnabled { get{ return Input.multiTouchEnabled; } set { Input.multiTouchEnabled = value; } }
	public static DeviceOrientation deviceOrientation { get { return Input.deviceOrientation; } }
	
	public static float GetAxis( string axisName ) { return Input.GetAxis( axisName ); }
	public static float GetAxisRaw( string axisName ) { return Input.GetAxisRaw( axisName ); }
	public static bool GetButton( string buttonName ) { return Input.GetButton( buttonName ); }
	public static bool GetButtonDown( string buttonName ) { return Input.GetButtonDown( buttonName ); }
	public static bool GetButtonUp( string buttonName ) { return Input.GetButtonUp( buttonName ); }
	public static bool GetKey( KeyCode key ) { return Input.GetKey( key ); }
	public static bool GetKeyDown( KeyCode key ) { return Input.GetKeyDown( key ); }
	public static bool GetKeyUp( KeyCode key ) { return Input.GetKeyUp( key ); }
	public static string[] GetJoystickNames() { return Input.GetJoystickNames(); }
	public static bool GetMouseButton( int index ) { return Input.GetMouseButton(index); }
	public static bool GetMouseButtonDown( int index ) { return Input.GetMouseButtonDown(index); }
	public static bool GetMouseButtonUp( int index ) { return Input.GetMouseButtonUp( index ); }
	public static void ResetInputAxes() { Input.ResetInputAxes(); }
	/// <summary>
	/// Index runs from 0 to touchCount - 1 for the current frame; the UI elements only ever ask for
	/// 0, while the tap tracker loops over all of them.
	/// </summary>
	public static Touch GetTouch( int index ) { return Input.GetTouch( index ); }
	public static AccelerationEvent GetAccelerationEvent( int index ) { return Input.GetAccelerationEvent( index ); }
}
