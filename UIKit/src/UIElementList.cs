/*
 * Container element backed by a fixed-capacity array: children are stored in order, each gets this
 * list as its parent, and Draw renders them offset by this list's own position plus the incoming
 * offset.
 */
using UnityEngine;

internal class UIElementList : UIElement {
 
 protected const int DEFAULT_ELEMENT_LIST_LENGTH = 10;

  protected UIElement[] elementList;
 protected int currentElementLength;
 
 public UIElementList() : base() {
  elementList = null;
 }
 
 public UIElementList(Rect _rect) : base(_rect) {
  elementList = null;
 }
 
 public void CreateElementList(int size){
  // Allocates only when no array exists yet; a later call with a different size is ignored.
  if (elementList == null) {
   elementList = new UIElement[size];
  }
 }
 
 public override void Draw(float _x, float _y) {
  if (elementList != null) {
   for (int i=0; i < currentElementLength; i++) {
    elementList[i].Draw(_x + rect.x, _y + rect.y);
   }
  }
 }
 
 public virtual void AddElement(UIElement _element) {
  // An add is dropped without notice when no array is allocated or the array is full.
  if (elementList != null && currentElementLength < elementList.Length) {
   elementList[currentElementLength] = _element;
   _element.SetParent(this);
   currentElementLength++;
  }
 }
 
 public void RemoveAllElements() {
  if (elementList != null) {
   for (int i=0; i<currentElementLength; i++) {
    elementList[i] = null;
   }
   currentElementLength = 0;
   // The array itself is released, so CreateElementList has to run again before AddElement stores
   // anything.
   elementList = null;
  }
 }
 
 public int GetElementLength() {
  return currentElementLength;
 }
 
 public UIElement[] GetElementList() {
  return elementList;
 }
}
