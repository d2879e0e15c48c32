/*
 * UIElement keeps a parent-relative rect, an optional separate hit rect, an alpha and a last touch
 * position; subclasses override Draw(offsetX, offsetY) and containers pass their own position down
 * as that offset. UIUtil holds one global scale used for image sizes and style lookup.
 */
using UnityEngine;

internal class UIUtil {
 
 static float scale = 1.0f;
 
 public static float UIScale {
  get { return scale; }
  set { scale = value; }
 }
}

internal class UIElement {
 
  protected Configuration conf;
  
  protected Rect rect;
  protected Rect hitRect;
  
  protected UIElement parent;
 
  protected float alpha; 
  
  protected bool hitTestOnParent;
  protected Vector2 lastTouchPos;
 
 public UIElement() {
  conf = Configuration.GetInstance();
  parent = null;
  alpha = 1.0f;
  hitTestOnParent = false;
  // A negative width or height marks the hit rectangle as unset, so HitTest falls back to rect.
  hitRect = new Rect(0.0f, 0.0f, -1.0f, -1.0f);
 }
 
 public UIElement(Rect _rect) : this() {
  rect.x = _rect.x;
  rect.y = _rect.y;
  rect.width = _rect.width;
  rect.height = _rect.height;
 }
 
 public void SetPosition( float _x, float _y ) {
  rect.x = _x;
  rect.y = _y;
 }
 
 public Rect GetRect(){
  return rect;
 }
 
 public virtual void Update(){
 }
 
 public void DrawWithAlpha() {
  DrawWithAlpha(0, 0);
 }
 
 public void DrawWithAlpha(float offsetX, float offsetY) {
  Color c = Color.white;
  c.a = alpha;
  GUI.color = c;
  Draw(offsetX, offsetY);
  // GUI.color is left as opaque white after drawing, not as the value it had before the call.
  c.a = 1;
  GUI.color = c;
 }
 
 public virtual void Draw() {
  Draw(0, 0);
 }
 
 public virtual void Draw(float offsetX, float offsetY) {
 }
 
 public void SetParent(UIElement _parent){
  parent = _parent;
 }
 
 public bool HitTest(Vector2 pos){
  bool hit = false;
  if (hitRect.width < 0 || hitRect.height < 0) {
   hit = rect.Contains(pos);
  } else {
   hit = hitRect.Contains(pos);
  }
  if (parent != null && hitTestOnParent) {
   // With parent checking on, a point counts only if the parent's own HitTest passes too, and that
   // repeats up the chain.
   hit &= parent.HitTest(pos);
  }
  return hit;
 }
 
 public float Alpha {
  get { return alpha; }
  set { alpha = value; }
 }
 
 public void SetHitTestOnParent(bool _hitTestOnParent) {
  hitTestOnParent = _hitTestOnParent;
 }
 
 public UIElement GetParent() {
  return parent;
 }
 
 public virtual void SetHitRect(Rect _hitRect) {
  hitRect = _hitRect;
 }
 
 public void SetLastTouchPos(Vector2 _pos) {
  lastTouchPos = _pos;
 }
 
 /// <summary>
 /// Negative coordinates mean there is no valid last touch; the field starts at zero, so it reads
 /// as valid before any touch is recorded. Setting true changes nothing, and only SetLastTouchPos
 /// makes it valid again.
 /// </summary>
 public bool EnableLastTouchPos {
  get {
   return lastTouchPos.x >= 0 && lastTouchPos.y >= 0;
  } set {
   if (!value) {
    lastTouchPos.x = -1;
    lastTouchPos.y = -1;
   }
  }
 }
}
