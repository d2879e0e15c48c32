/*
 * Image button driven by touch 0: each Draw runs CheckTouch, a state machine in buttonPhase that
 * claims a finger on Began inside the hit area, reports Ended for one Draw after release, then
 * rests briefly. Callers poll IsJustEnded after drawing.
 */
using UnityEngine;

internal class UIImageButton : UIImage {
 
 protected const int INVALID_FINGER_ID = -999;
 private const int REST_PERIOD = 3;
 private const int MIN_VALID_MOVEMENT_FOR_TAP = 20;
 
 protected int currentValidFingerId;
 protected float beganTime;
 
 protected TouchPhase buttonPhase;
 
 private int restTimer;

 public UIImageButton(string _imageName) : this(UIImage.LoadImage(_imageName)){}
 
 public UIImageButton(Texture2D _image) : base(_image) {
  currentValidFingerId = INVALID_FINGER_ID;
  buttonPhase = TouchPhase.Canceled;
 }
 
 public override void Draw(float offsetX, float offsetY) {
  rect.x += offsetX;
  rect.y += offsetY;
  CheckTouch();
  GUI.Box(rect, image, string.Empty);
  rect.x -= offsetX;
  rect.y -= offsetY;
 }
 
 protected virtual void CheckTouch() {
  // Any ongoing phase collapses to Moved, and Ended or Canceled becomes Canceled, so Began and
  // Ended each last only one call.
  if (buttonPhase == TouchPhase.Began || buttonPhase == TouchPhase.Stationary || buttonPhase == TouchPhase.Moved) {
   buttonPhase = TouchPhase.Moved;
  } else {
   buttonPhase = TouchPhase.Canceled;
  }
  // Release sets REST_PERIOD 3; the next two calls decrement it to 2 and 1 and skip touch
  // handling, and touches are read again on the third call.
  if (restTimer > 0) {
   restTimer--;
  }
  if (DeviceInput.touchCount > 0 && restTimer == 0) {
   Touch t = DeviceInput.GetTouch(0);
   Vector2 tpos = conf.ConvertScreenPosition(t.position);
   if (HitTest(tpos)) {
    if (t.phase == TouchPhase.Began && currentValidFingerId == INVALID_FINGER_ID) {
     currentValidFingerId = t.fingerId;
     beganTime = Time.time;
     SetLastTouchPos(tpos);
     buttonPhase = TouchPhase.Began;
    } else if (t.phase == TouchPhase.Ended && currentValidFingerId == t.fingerId) {
     currentValidFingerId = INVALID_FINGER_ID;
     buttonPhase = TouchPhase.Ended;
     restTimer = REST_PERIOD;
    } else if (t.phase == TouchPhase.Ended && currentValidFingerId == INVALID_FINGER_ID) {
     buttonPhase = TouchPhase.Ended;
     restTimer = REST_PERIOD;
    } else if (t.phase == TouchPhase.Began && buttonPhase == TouchPhase.Moved && currentValidFingerId != INVALID_FINGER_ID) {
     beganTime = Time.time;
    } else if (t.phase == TouchPhase.Stationary && buttonPhase == TouchPhase.Moved && (Time.time - beganTime) < 0.001f && currentValidFingerId != INVALID_FINGER_ID) {
     buttonPhase = TouchPhase.Ended;
     restTimer = REST_PERIOD;
     currentValidFingerId = INVALID_FINGER_ID;
    }
   } else {
    // A touch outside sets Canceled but keeps the claimed finger, so releasing that finger later
    // inside still ends the press.
    buttonPhase = TouchPhase.Canceled;
   }
  } else {
   EnableLastTouchPos = false;
  }
 }
 
 public virtual bool IsJustEnded() {
  return buttonPhase == TouchPhase.Ended;
 }
}
