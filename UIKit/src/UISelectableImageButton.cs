/*
 * Toggle button that reuses the image button's touch handling, flips isSelected on each call where
 * a press just ended, and draws the selected texture while selected.
 */
using UnityEngine;

internal class UISelectableImageButton : UIImageButton {

  protected Texture2D selectedImage;
 protected bool isSelected;
 
 public UISelectableImageButton(string _normalName, string _selectedName) : this(UIImage.LoadImage(_normalName), UIImage.LoadImage(_selectedName)){
 }
 
 public UISelectableImageButton(Texture2D _normal, Texture2D _selected) : base(_normal) {
  selectedImage = _selected;
  isSelected = false;
 }
 
 public override void Draw(float offsetX, float offsetY) {
  rect.x += offsetX;
  rect.y += offsetY;
  // CheckTouch has to run before IsJustEnded, because IsJustEnded only reflects the phase set in
  // this call.
  base.CheckTouch();
  if (IsJustEnded()) {
   isSelected = !isSelected;
  }
  if (isSelected) {
   GUI.Box(rect, selectedImage, string.Empty);
  } else {
   GUI.Box(rect, image, string.Empty);
  }
  rect.x -= offsetX;
  rect.y -= offsetY;
 }
 
 public bool Selected {
  get { return isSelected; }
  set { isSelected = value; }
 }
}
