/*
 * Animates one on-screen game button and turns its touches into game actions. onGUIDown records
 * the touch, picks the target index and starts a scale pulse. Update plays the pulse and, for most
 * buttons, dispatches the action to SceneManager or InGamePanel only once the pulse has shrunk
 * back to normal size. When the alpha pulse is on, it takes priority over the scale pulse each
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class ButtonControl : MonoBehaviour {

    GUIQuadObj quadObject;

    GameObject buttonObject;

    SceneManager scene;

    InGamePanel inGamePanel;

    int index;
    /// <summary>
    /// Holds either the position in the panel's button list or the button's own index (5, 8, 11 or
    /// 21) until the pulse ends; button 5 resets it to -1.
    /// </summary>
    int hitIndex;

    /// <summary>
    /// Kept so the touch can still be passed on after the pulse ends.
    /// </summary>
    Touch lastTouch;
    
    //Emphasis animetion
    bool scaleLoop = false;
    bool scaleChange = false;
    bool scaleDown = false;
    
    //Alpha animetion
    bool alphaChange = false;
    bool fadeDir = false;
    float fadeSpeed = 0.15f;

    float changeSpeed = 0.1f;

    public virtual void Awake () {
        buttonObject = gameObject;
        quadObject = (GUIQuadObj)buttonObject.GetComponent(typeof(GUIQuadObj));

        scene = (SceneManager)GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
        inGamePanel = (InGamePanel)GameObject.Find("InGameUI").GetComponent(typeof(InGamePanel));
    }

    public virtual void Start () {
        inGamePanel.TapLoading();
    }

    public virtual void Update (){
        if (alphaChange){
            Color color = quadObject.Tint;

            // With fadeDir true, alpha fades out by 0.15 per frame to 0, then back in to 1,
            // repeating while alphaChange is set.
            if (fadeDir == true){
                color.a -= fadeSpeed;

                if (color.a <= 0){
                    color.a = 0; fadeDir = false;
                }
            }
            else
            {
                color.a += fadeSpeed;
                if (color.a >= 1){
                    color.a = 1; fadeDir = true;
                }
            }
           

            quadObject.Tint = color;
        }
        else if (scaleChange){
            Vector2 scale = quadObject.Scale;
            // At changeSpeed 0.1 the quad grows from 1 to 1.25 in three frames, then shrinks by
            // 0.08 per frame back to 1, which ends the pulse.
            if (scaleDown == true){
                scale -= new Vector2(1, 1) * changeSpeed *0.8f;
                if (scale.x <= 1 && scale.y <= 1){
                    scale = new Vector2(1, 1);
                    scaleDown = false;
                    scaleChange = false;
                }
            }
            else{
                scale += new Vector2(1, 1) * changeSpeed;
                if (scale.x >= 1.25f && scale.y >= 1.25f){
                    scale = new Vector2(1, 1) * 1.25f;
                    scaleDown = true;
                }
            }


            quadObject.Scale = scale;

            // Runs on the frame the pulse finishes: a looping pulse restarts, otherwise the stored
            // hit is dispatched.
            if (!scaleChange){
                if (scaleLoop){
                    scaleChange = true;
                }
                else if(hitIndex != 5) {
                    //Option display
                    if (index == 8 || index == 11) return;

                    if (inGamePanel.GetOptionEnable() != 0 || hitIndex == 11 || hitIndex == 25){
                        inGamePanel.TouchOnOption(hitIndex, lastTouch);
                    }
                    else if (hitIndex == -1 && scene.GetActionPoint() <= 0){
                        scaleChange = true;
                    }
                    else if (index != 25){
                        scene.DoActionCammond(hitIndex); 
                    }
                }
                else
                {
                    // Button 5 switches to waiting for the player swap unless the AI is moving.
                    if (hitIndex == index && scene.inGameState != GameState.AIPhase){
                        scene.SetGameState(GameState.WaitSwapPlayer);
                        hitIndex = -1;
                    }
                }
            }
        }
    }
		
	/// <summary>
	/// Alpha is reset to fully opaque when the fade starts and when it stops, so a stopped fade
	/// never leaves the button part-transparent.
	/// </summary>
	public virtual void SetAlphaChange (bool enable){
	    alphaChange = enable;
		Color color = quadObject.Tint;
		color.a = 1;
		quadObject.Tint = color;
	}
	
	public virtual void SetScaleChange (bool enable , bool loop){
		scaleChange = enable;
		scaleLoop = loop;
		// The slower step stays for later pulses, since nothing here sets changeSpeed back to 0.1.
		if (scaleLoop) changeSpeed = 0.03f;
	}

	public virtual void SetButtonIndex (int _index){
	    index = _index;
	}

	public virtual void onGUIDown (Touch pTouch){
        UnityScript.Lang.Array list = inGamePanel.GetButtonArea();
        int length = list.length;

        lastTouch = pTouch;
       
        // While the option view is open, buttons 22 to 24 forward at once, and 21, 11, 8 and 25
        // also start a pulse.
        if (inGamePanel.GetOptionEnable() != 0){
            if (index >= 22 && index <= 24) {
                inGamePanel.TouchOnOption(index, pTouch);
            }
            else if (index == 21 || index == 11){
                scaleChange = true;
                hitIndex = index;
                if (index == 11) inGamePanel.TouchOnOption(hitIndex, lastTouch);
            }
            else if (index == 8 || index == 25){
                scaleChange = true;
                inGamePanel.TouchOnOption(index, lastTouch);
            }
        }
        else
        {
            if (length > 0){
                for (int i = 0; i < length; i++){
                    Debug.Log(name + ((list[i] as ActionButton).actionIndex) + " " + index);
                    // hitIndex takes the list position, not the button index; if several entries
                    // match, the last one wins.
                    if ((list[i] as ActionButton).actionIndex == index){
                        scaleChange = true;
                        hitIndex = i;
                    }
                }
            }
            if (index == 5 || index == 8){
                // The pause and end buttons react only when the panel allows it.
                if (inGamePanel.GetPauseEndValid()){
                    scaleChange = true;
                    hitIndex = index;
                    if (index == 8) inGamePanel.TouchOnOption(hitIndex, lastTouch);
                }
            }
            else if (scene.inGameState == GameState.WaitLoading){
                inGamePanel.TapLoading();
            }
            else if (scene.inGameState == GameState.InputName) {
                scaleChange = true;
                inGamePanel.TouchInputName(index, lastTouch);
            }
           
            else if (scene.inGameState == GameState.ShowRanking) {
                scaleChange = true;
                inGamePanel.TouchRank(index, lastTouch);
            }
            // Button 11 dispatches immediately; Update returns early for it, so no second command
            // is sent.
            if (index == 11) scene.DoActionCammond(hitIndex); 
        }
    }

	public virtual void onGUIMoved (iPhoneTouch pTouch){
	}
}
