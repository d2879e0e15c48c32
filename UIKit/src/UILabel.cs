/*
 * Text element drawn with GUI.Label; its own alignment, color and padding are applied to the
 * supplied GUIStyle just before each draw.
 */
using UnityEngine;

internal class UILabel : UIElement {
 
  protected string labelText;
  protected GUIStyle labelStyle;
  protected TextAnchor labelAnchor;
  protected RectOffset labelPadding;
  protected Color labelColor;
 
 public UILabel(Rect _rect, string _labelText, GUIStyle _labelStyle) : base(_rect) {
  labelText = _labelText;
  labelStyle = _labelStyle;
  labelAnchor = TextAnchor.UpperLeft;
  labelPadding = new RectOffset();
  // new Color() is all zeros, so the text stays fully transparent until SetLabelColor is called.
  labelColor = new Color();
 }
 
 /* - labelAnchor -
  UpperLeft  	左上部揃え。
  UpperCenter   上部の中央に配置する。
  UpperRight 	右上部揃え。
  MiddleLeft 	テキストれを左に寄せて、垂直方向の中央に配置する。
  MiddleCenter 	テキストを水平方向、垂直方向とも中央に配置する。
  MiddleRight 	テキストを右に寄せて、垂直方向の中央に配置する。
  LowerLeft 	左下部揃え。
  LowerCenter 	下部の中央に配置する。
  LowerRight 	右下部揃え。
 */
 public void SetLabelAnchor(TextAnchor _labelAnchor) {
  labelAnchor = _labelAnchor;
 }
 
 public void SetLabelColor(Color _labelColor) {
  labelColor = _labelColor;
 }

 public void SetLabelPadding(int _left, int _top, int _right, int _bottom) {
  labelPadding.left = _left;
  labelPadding.top = _top;
  labelPadding.right = _right;
  labelPadding.bottom = _bottom;
 }
 
 public override void Draw(float offsetX, float offsetY) {
  // Padding moves the origin and shrinks the size for this draw only; for example, a 100x40 rect
  // with 10 on every side draws at x+10, y+10 as 80x20, and then the rect is restored.
  rect.x += offsetX + labelPadding.left;
  rect.y += offsetY + labelPadding.top;
  rect.width -= labelPadding.left + labelPadding.right;
  rect.height -= labelPadding.top + labelPadding.bottom;
  // GUIStyle is a reference type, so this writes into the style object the caller passed, and any
  // other label sharing it sees the last values set.
  labelStyle.alignment = labelAnchor;
  labelStyle.normal.textColor = labelColor;
  GUI.Label(rect, labelText, labelStyle);
  rect.x -= offsetX + labelPadding.left;
  rect.y -= offsetY + labelPadding.top;
  rect.width += labelPadding.left + labelPadding.right;
  rect.height += labelPadding.top + labelPadding.bottom;
 }
 
 public string Text {
  get { return labelText; }
  set { labelText = value; }
 }
}
