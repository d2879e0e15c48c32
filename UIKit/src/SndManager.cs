/*
 * Plays background music and one-shot sound effects through three scene objects found by name in
 * Awake, which must run before Update or FixedUpdate use them. Update starts the first music clip
 * once, a quarter second after Awake, and keeps the audio camera object on the given camera's
 * position. FixedUpdate steps the background volume toward 1 or 0 while a fade is set, then clamps
 * it and clears the fade.
 */
using UnityEngine;

public class SndManager : MonoBehaviour {
	#region Public Members
	public Camera pCamera;
	public AudioClip[] pMusic;
	public AudioClip[] pSFX;
	#endregion
	
	#region Private Members
	private GameObject ptrCamera;
	private GameObject ptrBackground;
	private GameObject ptrSFX;
	
	private bool pMusicOn;
	private float pTimer;
	
	private Fade pFadeDir;
	private float pFadeSpeed;
	
	public enum Fade {
		None = 0,
		In = 1,
		Out = 2,
	};
	#endregion
	
	#region Main Functions
	private void Awake() {
		ptrCamera = GameObject.Find("AudCamera");
		ptrBackground = GameObject.Find("AudBackground");
		ptrSFX = GameObject.Find("AudSFX");
		pMusicOn = false;
		pTimer = Time.time + 0.25f;
		pFadeDir = Fade.None;
		// Volume change per physics step, so a full fade takes about 59 steps (1 / 0.017).
		pFadeSpeed = 0.017f;
	}
	
	private void FixedUpdate() {
		switch (pFadeDir) {
			case Fade.In:
				ptrBackground.audio.volume += pFadeSpeed;
				if  (ptrBackground.audio.volume >= 1.0f) {
					pFadeDir = Fade.None;
					ptrBackground.audio.volume = 1.0f;
				}
				break;
			case Fade.Out:
				ptrBackground.audio.volume -= pFadeSpeed;
				if  (ptrBackground.audio.volume <= 0.0f) {
					pFadeDir = Fade.None;	
					ptrBackground.audio.volume = 0.0f;
				}
				break;
		}
	}
	
	private void Update() {
		if (!pMusicOn && Time.time > pTimer) {
			pMusicOn = true;
			if (pMusic[0] != null)
				PlayMusic(0);
		}
		
		ptrCamera.transform.position = pCamera.transform.position;
	}
	#endregion
	
	#region Set Parameter Function
	public void PlaySFX(int Index) {
		// A new effect is dropped, not queued, while one is still playing.
		if (!ptrSFX.audio.isPlaying) {
			if (pSFX[Index] != null) {
				ptrSFX.audio.clip = pSFX[Index];
				ptrSFX.audio.Play();
			}
		}
	}
	
	public void PlayMusic(int Index) {
		if (pMusic[Index] != null) {
			ptrBackground.audio.Stop();
			ptrBackground.audio.clip = pMusic[Index];
			ptrBackground.audio.Play();
		}
	}
	
	public void FadeMusic(Fade Dir) {
		pFadeDir = Dir;	
	}
	
	public void SetMusicVolume(float Vol) {
		ptrBackground.audio.volume = Vol;
	}
	#endregion
}
