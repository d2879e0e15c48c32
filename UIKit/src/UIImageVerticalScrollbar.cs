/*
 * Vertical slider built on the button's finger fields: the background image is the track, a
 * highlight image fills it in two clipped parts, and a button image marks the value. Draw grows
 * the rect by 50 on every side for touch, maps touch y into the range, restores the rect and then
 * draws.
 */
using UnityEngine;

internal class UIImageVerticalScrollbar : UIImageButton {
 
 protected const int extraTouchWidth = 50; //!< タッチ判定を拡大するサイズ
 
 protected UIImage highlightImage, buttonImage;
 protected float startRangeValue, endRangeValue, currentRangeValue;
 
 public UIImageVerticalScrollbar(string _bgImageName, string _highlightImageName, string _buttonImageName, float _startRangeValue, float _endRangeValue) : base(UIImage.LoadImage(_bgImageName)){
   this.highlightImage = new UIImage(_highlightImageName);
  this.buttonImage = new UIImage(_buttonImageName);
  startRangeValue = _startRangeValue;
  endRangeValue = _endRangeValue;
  currentRangeValue = startRangeValue;
 }
 
 public override void Draw(float offsetX, float offsetY) {
  rect.x += offsetX;
  rect.y += offsetY;
  // hh is half the track width rounded up, and it serves as the end margin at both the top and the
  // bottom of the track.
  float hh = Mathf.CeilToInt(rect.width/2);
  rect.x -= extraTouchWidth; rect.y -= extraTouchWidth;
  rect.width += 2*extraTouchWidth; rect.height += 2*extraTouchWidth;
  if (DeviceInput.touchCount > 0) {
   Touch t = DeviceInput.GetTouch(0);
   Vector2 tpos = conf.ConvertScreenPosition(t.position);
   if (HitTest(tpos)) {
    bool isChangeValue = false;
    if (t.phase == TouchPhase.Began && currentValidFingerId == INVALID_FINGER_ID) {
     currentValidFingerId = t.fingerId;
     isChangeValue = true;
    } else if (t.phase == TouchPhase.Moved && currentValidFingerId != INVALID_FINGER_ID) {
     isChangeValue = true;
    } else if (t.phase == TouchPhase.Ended) {
     // Any Ended touch inside the area releases the claimed finger, whichever finger it was.
     currentValidFingerId = INVALID_FINGER_ID;
    }
    if (isChangeValue) {
     // Example: height 300 with the margin, hh 20, range 0 to 1, y 140 gives 120/260, about 0.46.
     currentRangeValue = startRangeValue + (Mathf.Min(rect.height - hh, Mathf.Max(hh, tpos.y - rect.y)) - hh)/(rect.height - 2*hh)*(endRangeValue - startRangeValue);
     // Keeps the value 0.01 inside each end, so a range of 0 to 1 stays between 0.01 and 0.99.
     currentRangeValue = Mathf.Min(endRangeValue - 0.01f, Mathf.Max(startRangeValue + 0.01f, currentRangeValue));
    }
   }
  }
  rect.x += extraTouchWidth; rect.y += extraTouchWidth;
  rect.width -= 2*extraTouchWidth; rect.height -= 2*extraTouchWidth;

  GUI.Box(GetRect(), image, string.Empty);
  float ratio = (currentRangeValue - startRangeValue)/(endRangeValue - startRangeValue);
  GUI.BeginGroup(new Rect(rect.x, rect.y, rect.width, hh));
  highlightImage.Draw();
  GUI.EndGroup();
  GUI.BeginGroup(new Rect(rect.x, rect.y + hh, rect.width, rect.height - hh));
  // With a highlight as tall as the track, its lower edge lands (height - 2*hh)*ratio below the
  // top of this group.
  highlightImage.Draw(0, -rect.height + (rect.height - 2*hh)*ratio);
  GUI.EndGroup();
  // Centers the button image horizontally and on the fill level; for example, height 200, hh 20
  // and ratio 0.5 put its middle 20 + 160*0.5 = 100 below the top.
  buttonImage.Draw(rect.x + (rect.width - buttonImage.GetRect().width)/2, rect.y + hh + (rect.height - 2*hh)*ratio - buttonImage.GetRect().height/2);
  rect.x -= offsetX;
  rect.y -= offsetY;
 }
 
 public float CurrentRangeValue {
  get { return currentRangeValue; }
  set { currentRangeValue = value; }
 }
}
