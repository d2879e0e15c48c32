/*
 * Element that draws one texture in a box sized to the texture's dimensions times UIUtil.UIScale;
 * a Resources path can be passed instead of a texture.
 */
using UnityEngine;

internal class UIImage : UIElement {

  protected Texture2D image;
 private GUIText text;
 
 public UIImage(string _imageName) : this(LoadImage(_imageName)){
 }
 
 public UIImage(Texture2D _image) : base() {
  image = _image;
  rect.x = 0;
  rect.y = 0;
  rect.width = _image.width * UIUtil.UIScale;
  rect.height = _image.height * UIUtil.UIScale;
 }
 
 public static Texture2D LoadImage(string _imageName){
  return (Texture2D)Resources.Load(_imageName);
 }
 
 public override void Draw(float offsetX, float offsetY) {
  // Shifts rect by the offset only for the GUI.Box call and undoes it afterwards, so the stored
  // position stays parent-relative.
  rect.x += offsetX;
  rect.y += offsetY;
  GUI.Box(rect, image, string.Empty);
  rect.x -= offsetX;
  rect.y -= offsetY;
 }
}
