/*
 * Window that scrolls its children horizontally once their bounds are wider than the window:
 * touch-0 drags set a per-frame delta, the delta decays after release, and the clamped scroll goes
 * to UIWindow.Draw as the content offset. Only x ever scrolls.
 */
using UnityEngine;

internal class UIScrollWindow : UIWindow {
 
 private const float SCROLL_EASE_VALUE = 0.9f;
 private const float SCROLL_SPEED_FACTOR = 1.0f;
 
 protected Vector2 scrollXY;
 protected Vector2 deltaScrollXY;
 protected Vector2 contentMinXY;
 protected Vector2 contentMaxXY;
 
 public UIScrollWindow(Rect _rect) : this(_rect, DEFAULT_ELEMENT_LIST_LENGTH){
 }
 
 public UIScrollWindow(Rect _rect, int elementListLength) : base(_rect, elementListLength) {
  scrollXY = new Vector2();
 }
 
 public override void Draw(float offsetX, float offsetY) {
  
  // While the content fits, input and scrolling are skipped entirely, so scrollXY keeps its last
  // value.
  if (rect.width < contentMaxXY.x - contentMinXY.x) {
   bool isDragging = false;
   if (DeviceInput.touchCount > 0) {
    Touch t = DeviceInput.GetTouch(0);
    if (t.phase == TouchPhase.Moved) {
     Vector2 tpos = conf.ConvertScreenPosition(t.position);
     // rect is still parent-relative here, so without a hit rectangle the touch is moved into that
     // same space before testing.
     if (hitRect.width <= 0 || hitRect.height <= 0) {
      tpos.x -= offsetX;
      tpos.y -= offsetY;
     }
     if (HitTest(tpos) && EnableLastTouchPos) {
      isDragging = true;
      deltaScrollXY.x = (tpos.x - lastTouchPos.x) * SCROLL_SPEED_FACTOR;
     }
     SetLastTouchPos(tpos);
    } else {
     EnableLastTouchPos = false;
    }
   } else {
    EnableLastTouchPos = false;
   }
   
   if (Mathf.Abs(deltaScrollXY.x) > 0.01f) {
    if (!isDragging) {
     // Inertia: a delta of 10 falls to 9, then 8.1 and so on, and drops under 0.01 after 66 frames
     // of decay.
     deltaScrollXY.x *= SCROLL_EASE_VALUE;
    }
    scrollXY.x += deltaScrollXY.x;
    // Keeps scroll between rect.width - contentMaxXY.x and -contentMinXY.x. Example: width 300,
    // content 0 to 800, scroll runs -500 to 0.
    scrollXY.x = Mathf.Min(-contentMinXY.x, scrollXY.x);
    scrollXY.x = Mathf.Max(rect.width - contentMaxXY.x, scrollXY.x);
   }
  }
  Draw(offsetX, offsetY, scrollXY.x, scrollXY.y);
 }
 
 public void AddElement(UIElement _element, RectOffset _padding) {
  AddElement(_element);
  contentMinXY.x -= _padding.left;
  contentMinXY.y -= _padding.top;
  contentMaxXY.x += _padding.right;
  contentMaxXY.y += _padding.bottom;
 }
 
 public override void AddElement(UIElement _element) {
  base.AddElement(_element);
  // The bounds start at zero, so they always include the window's origin.
  contentMinXY.x = Mathf.Min(_element.GetRect().x, contentMinXY.x);
  contentMinXY.y = Mathf.Min(_element.GetRect().y, contentMinXY.y);
  contentMaxXY.x = Mathf.Max(_element.GetRect().x + _element.GetRect().width, contentMaxXY.x);
  contentMaxXY.y = Mathf.Max(_element.GetRect().y + _element.GetRect().height, contentMaxXY.y);
 }
 
 public Vector2 GetScrollXY() {
  return scrollXY;
 }
}
