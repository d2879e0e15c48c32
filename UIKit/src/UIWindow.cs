/*
 * Container drawn through GUI.Window: Draw stores a content offset, and the window callback draws
 * each child in window-local coordinates shifted by that offset.
 */
using UnityEngine;

internal class UIWindow : UIElementList {
 
  protected Vector2 contentOffsetXY;
 
 public UIWindow(Rect _rect) : this(_rect, DEFAULT_ELEMENT_LIST_LENGTH){
 }
 
 public UIWindow(Rect _rect, int elementListLength) : base(_rect) {
  elementList = new UIElement[elementListLength];
  currentElementLength = 0;
  contentOffsetXY = new Vector2();
 }
 
 public override void Draw(float offsetX, float offsetY) {
  Draw(offsetX, offsetY, 0, 0);
 }
 
 public void Draw(float offsetX, float offsetY, float contentOffsetX, float contentOffsetY) {
  // The callback receives only a window id, so the offset reaches it through this field.
  contentOffsetXY.x = contentOffsetX;
  contentOffsetXY.y = contentOffsetY;
  rect.x += offsetX;
  rect.y += offsetY;
  rect = GUI.Window(0, rect, _drawWindow, string.Empty, string.Empty);
  rect.x -= offsetX;
  rect.y -= offsetY;
 }
 
 protected void _drawWindow(int windID) {
  for (int i=0; i < currentElementLength; i++) {
   elementList[i].Draw(contentOffsetXY.x, contentOffsetXY.y);
  }
 }
 
 public override void AddElement(UIElement _element) {
  int oldElementLength = currentElementLength;
  base.AddElement(_element);
  if (oldElementLength < currentElementLength) {
   // This runs only when the add succeeded; children then also need the window itself to be hit.
   _element.SetHitTestOnParent(true);
  }
 }
}
