/*
 * Plays the scene's background music, ambient loop and sound effects through Unity AudioSources
 * that it finds by scene path. Start, InitSound and LoadBombSound look up those objects and
 * collect the UI and bomb sources into arrays. The Play methods then load clips from Resources and
 * apply the profile's volume through SetMasterVolume. InitSound must fill soundTrack before any
 * type-0 volume call, because that branch loops over it. SaveLastState mutes both channels, and
 * RestoreLastState puts back the saved levels.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundManager : MonoBehaviour
{
	private PlayerProfile playerProfile;
	/// <summary>
	/// Set by PlayBackGound and compared by PlayLastShip, so PlayBackGound has to run first.
	/// </summary>
	private AudioClip lastShipClip;

	/// <summary>
	/// Stored as whole settings and divided by 100 on restore, so 80 becomes a volume of 0.8.
	/// </summary>
	private int lastBGVolume = 0;
	private int lastSEVolume = 0;
	private int lastTrack = 0;
	
	private UnityScript.Lang.Array soundTrack;
	private UnityScript.Lang.Array bombTrack;
	
	private GameObject soundBG;
	private GameObject soundBGWav;
	private GameObject soundOcean;

	public virtual void Start()
	{
		soundBG = GameObject.Find("Sound/BGMusic");
		soundBGWav = GameObject.Find("Sound/WAV");
		playerProfile = (PlayerProfile) GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));	
	}
	
	public virtual void SaveLastState()
	{
		// Setting 1 is the music level and setting 0 the effects level, which matches
		// SetMasterVolume's type argument.
		lastBGVolume = (int)playerProfile.GetGameSetting(1);
		lastSEVolume = (int)playerProfile.GetGameSetting(0);
		
		SetMasterVolume(1, 0);
		SetMasterVolume(0, 0);
		
		print(lastBGVolume + " " + lastSEVolume);
	}
	
	public virtual void RestoreLastState()
	{
		print(lastBGVolume + " " + lastSEVolume);
		
		SetMasterVolume(1, lastBGVolume/100f);
		SetMasterVolume(0, lastSEVolume/100f);
	}
	
	public virtual void InitSound(int scene)
	{
		soundOcean = GameObject.Find("Sound/Ocean");
		
		GameObject go = GameObject.Find("Sound/UI");
		// The order GetComponentsInChildren returns sets each source's index for PlayTrack.
		Component[] audioSources = go.GetComponentsInChildren(typeof(AudioSource));
		
		soundTrack = new UnityScript.Lang.Array();
		foreach(AudioSource au in audioSources)
		{
			soundTrack.push(au);
		}
		
		playerProfile = (PlayerProfile) GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));	
		SetMasterVolume(0, playerProfile.GetGameSetting(0)/100);
	}
	
	public virtual void LoadBombSound()
	{
		GameObject bombSounds = GameObject.Find("Sound/SE_Bomb");
		Component[] audioSources = bombSounds.GetComponentsInChildren(typeof(AudioSource));
		
		bombTrack = new UnityScript.Lang.Array();
		foreach(AudioSource au in audioSources)
		{
			bombTrack.push(au);
		}
		
		playerProfile = (PlayerProfile) GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));	
		SetMasterVolume(0, playerProfile.GetGameSetting(0)/100);
	}
	
	public virtual void PlayMenuBackGound()
	{
		soundBG = GameObject.Find("Sound/BGMusic");
		// In the menu the ambient slot points at the ocean object, so type-0 volume changes reach
		// it twice.
		soundBGWav = GameObject.Find("Sound/Ocean");
		soundOcean = GameObject.Find("Sound/Ocean");   
		
		UnityEngine.Object stageBGM = Resources.Load("Sound/Battleship BGM/BS Menu");
		(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).clip = (AudioClip) stageBGM;
		(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).Play();
		
		SetMasterVolume(1, playerProfile.GetGameSetting(1)/100);
	}
	
	public virtual void PlayBackGound(int stage)
	{
		soundBG = GameObject.Find("Sound/BGMusic");
		soundBGWav = GameObject.Find("Sound/WAV");
		soundOcean = GameObject.Find("Sound/Ocean");            
		
		AudioClip bg = null;
		AudioClip wav = null;            
		
		// Integer division puts three stages in each set. Stage 4 gives 4 / 3 = 1, which selects
		// the arctic pair. Stages 9 and above select the last set, which has no ambient clip.
		if( stage/3 < 1 )
		{
			bg = (AudioClip) Resources.Load("Sound/Battleship BGM/BS Tropic");
			wav = (AudioClip) Resources.Load("Sound/Battleship SFX/Ambience/Seagulls");                
		}
		else if( stage/3 < 2 )
		{
			bg = (AudioClip) Resources.Load("Sound/Battleship BGM/BS Arctic");
			wav = (AudioClip) Resources.Load("Sound/Battleship SFX/Ambience/Arctic Wind Loop");                        
		}
		else if( stage/3 < 3 )
		{
			bg = (AudioClip) Resources.Load("Sound/Battleship BGM/BS Warzone");
			wav = (AudioClip) Resources.Load("Sound/Battleship SFX/Ambience/Warzone Ambience Loop");                   
		}
		else
		{
			bg = (AudioClip) Resources.Load("Sound/Battleship BGM/BS Bathroom");
		}
	
		(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).clip = bg;
		(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).loop = true;
		(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).Play();
		
		(soundBGWav.GetComponent(typeof(AudioSource)) as AudioSource).clip = wav;
		(soundBGWav.GetComponent(typeof(AudioSource)) as AudioSource).loop = true;
		
		// Uses the same grouping as above. The last set leaves wav null, so the ambient source is
		// stopped instead of played.
		if(stage/3 < 3 )
			(soundBGWav.GetComponent(typeof(AudioSource)) as AudioSource).Play();
		else
			(soundBGWav.GetComponent(typeof(AudioSource)) as AudioSource).Stop();
		
		lastShipClip = (AudioClip) Resources.Load("Sound/Battleship BGM/BS Excite");		
		SetMasterVolume(1, playerProfile.GetGameSetting(1)/100);
	}
	
	
	public virtual void PlayLastShip()
	{
		// The clip check keeps repeated calls from restarting the tune while it is already
		// playing.
		if( (soundBG.GetComponent(typeof(AudioSource)) as AudioSource).clip != lastShipClip )
		{
			(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).Stop();
			(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).clip = lastShipClip;
			(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).loop = true;
			(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).Play();
			
		}
	}
	
	/// <summary>
	/// The index is a position in soundTrack, which InitSound fills.
	/// </summary>
	public virtual void PlayTrack(int trackIndex)
	{
		(soundTrack[trackIndex] as AudioSource).Play();
	}
	
	/// <summary>
	/// Names for the track indices that the shared ship scripts play.
	/// </summary>
	public enum Track
	{
		/// <summary>
		/// Maps to soundTrack index 0.
		/// </summary>
		Splash01 = 0
	}
	
	public virtual void PlayTrack(Track track)
	{
		PlayTrack((int)track);
	}
	
	/// <summary>
	/// The scene's sound manager, the one on GameScript, for the shared scripts that ask for it.
	/// </summary>
	public static SoundManager GetInstance()
	{
		// Searches the scene on each call, so it returns null-like results if GameScript has no
		// SoundManager.
		return (SoundManager) GameObject.Find("GameScript").GetComponent(typeof(SoundManager));
	}
	
	/// <summary>
	/// The index is a position in bombTrack, so LoadBombSound must run first.
	/// </summary>
	public virtual bool isPlayBombTrack(int trackIndex)
	{
		return ( bombTrack[trackIndex] as AudioSource).isPlaying;	
	}
	
	public virtual void PlayBombTrack(int trackIndex)
	{
		(bombTrack[trackIndex] as AudioSource).Play();	
	}
	
	public virtual void StopBombTrack(int trackIndex)
	{
		(bombTrack[trackIndex] as AudioSource).Stop();	
	}
	
	/// <summary>
	/// The value is applied directly as AudioSource volume, where 0 is silent and 1 is full. Any
	/// type other than 0 changes only the music source.
	/// </summary>
	public virtual void SetMasterVolume(int type, float value) //type=1 BG, type=0 SE/wav
	{
		int soundLen;
		
		if( type == 0 )
		{
			soundLen = soundTrack.length;
			for(var i=0; i<soundLen; i++)
			{
				(soundTrack[i] as AudioSource).volume = value;
			}
			
			//ocean
			if(soundOcean)
				(soundOcean.GetComponent(typeof(AudioSource)) as AudioSource).volume = value;
			
			//bomb
			var go = GameObject.Find("Resource/Bombs");
			// Unity's object-to-bool check skips these optional objects when the scene lacks them.
			if( go )
			{
				var ss = go.GetComponentsInChildren(typeof(AudioSource));
				foreach(AudioSource au in ss)
				{
					au.volume = value;
				}
			}
			
			// The effect objects are looked up by bare name each call, so new instances still get
			// the current level.
			var seMove = GameObject.Find("SE_Move");
			if( seMove )
				(seMove.GetComponent(typeof(AudioSource)) as AudioSource).volume = value;
			
			var seBomb = GameObject.Find("SE_Bomb");
			if( seBomb )
			{
				var ss = seBomb.GetComponentsInChildren(typeof(AudioSource));
				
				foreach(AudioSource tempAc in ss)
				{
					tempAc.volume = value;
				}
			}
			
			//bg wav
			if(soundBGWav)
				(soundBGWav.GetComponent(typeof(AudioSource)) as AudioSource).volume = value;
		}
		else
		{
			(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).volume = value;
		}
	}
	
	/// <summary>
	/// Clears the music clip and destroys the ambient and ocean objects. Every AudioSource under
	/// Resource/Sound is stopped before its GameObject is destroyed.
	/// </summary>
	public virtual void Release()
	{
		(soundBG.GetComponent(typeof(AudioSource)) as AudioSource).clip = null;
		
		Destroy(soundBGWav);
		Destroy(soundOcean);
		
		var go = GameObject.Find("Resource/Sound");
		var audioSources = go.GetComponentsInChildren(typeof(AudioSource));
		
		foreach(AudioSource audioSource in audioSources)
		{
			audioSource.Stop();
			Destroy(audioSource.gameObject);
		}
	}		
	
	public virtual void Main(){}
}
