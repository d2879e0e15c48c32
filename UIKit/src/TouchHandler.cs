/*
 * On Start this MonoBehaviour sets the shared Configuration's model and landscape orientation,
 * then logs the converted position of the first touch each frame while any touch is down; its
 * static helpers forward touch queries and pass raw positions through
 * Configuration.ConvertScreenPosition.
 */
using UnityEngine;

public class TouchHandler : MonoBehaviour {
 
 public TouchHandler(){
 }
 
 void Start () {
  Configuration.GetInstance().Model = Configuration.MODEL_TYPE.IPHONE_2G;
  Configuration.GetInstance().SetScreenOrientation(iPhoneScreenOrientation.LandscapeLeft);
 }
 
 void Update () {
 
  if (TouchHandler.touchCount > 0) {
   Debug.Log(GetTouchPosition(0));
  }
 }
 
 public static int touchCount {
  get{return DeviceInput.touchCount;}
 }
 
 public static Touch GetTouch(int index) {
  return DeviceInput.GetTouch(index);
 }
 
 public static Vector2 GetTouchPosition(int index) {
  return Configuration.GetInstance().ConvertScreenPosition(iPhoneInput.GetTouch(index).position);
 }
}
