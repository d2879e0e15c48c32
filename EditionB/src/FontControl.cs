/*
 * Wraps the GUITextObj on the same GameObject so other scripts, such as BattlePanel through its
 * label list, can set its text, position and color.
 */
using UnityEngine;

[System.Serializable]
public class FontControl : MonoBehaviour {
    GUITextObj textObj;

    GameObject fontObject;

    SceneManager scene;

    int index;


    public virtual void Awake () {
        fontObject = gameObject;
        // Fetched in Awake, so SetText and SetPos work only after Awake has run.
        textObj = (GUITextObj)fontObject.GetComponent(typeof(GUITextObj));

        scene = (SceneManager)FindObjectOfType(typeof(SceneManager));
    }

    public virtual void SetButtonIndex (int _index){
	    	index = _index;
	}
	
    public virtual void SetText (string text) {
        textObj.Text = (text);
    }

    public virtual void SetPos (Vector2 pos) {
        textObj.Position = (pos);
    }

    public virtual GUITextObj GetTextObject () {
        return textObj;
    }
}
