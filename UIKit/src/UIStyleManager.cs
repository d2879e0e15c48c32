/*
 * Scene singleton that, on Awake, stores itself in the static instance and collects the UIStyle
 * components on this object and its children; GetStyle returns the first one whose name matches
 * and whose scale equals UIUtil.UIScale exactly, or null.
 */
using UnityEngine;

public class UIStyleManager : MonoBehaviour {
 
 public static UIStyleManager instance = null;
 /// <summary>
 /// Returns null until an instance has run Awake; with several instances, the last one to wake
 /// wins.
 /// </summary>
 public static UIStyleManager GetInstance() { return instance; }
 public UIStyleManager(){
 }
 
 private Component[] styleList;
 
 void Awake () {
  instance = this;
  styleList = GetComponentsInChildren(typeof(UIStyle));
 }
 
 public GUIStyle GetStyle (string _styleName) {
  for (int i = 0; i < styleList.Length; i++) {
   if (((UIStyle)styleList[i]).styleName == _styleName && ((UIStyle)styleList[i]).scale == UIUtil.UIScale) {
    return ((UIStyle)styleList[i]).style;
   }
  }
  return null;
 }
}
