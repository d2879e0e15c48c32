/*
 * Plays game audio and sets its volume through one shared instance. The instance finds named scene
 * objects and drives their AudioSource components. Music and looping ambience are chosen per stage
 * and loaded from Resources. Short effects are played by enum ordinal from lists filled by
 * InitSound and LoadBombSound. Volumes come from the player profile's 0–100 settings scaled to
 * 0–1, and SetMasterVolume pushes one value to every effect source it can find, so InitSound has
 * to run before any SFX volume change.
 */
using System.Collections;
using UnityEngine;

public class SoundManager
{
    public enum SoundType
    {
        SFX,
        BGMusic
    }
    public enum Menu
    {
        MissSplash5,
        Splash,
        UIArrow,
        UITab
    }
    public enum Track
    {
        Splash01, Splash02, UIArrow, GridNo, Sonar, UIFold01, MissSplash03, UIFold02, Medal
    }

    public enum BombSound
    {
        CanonMove, Fire, Hit, MissSplash5, Bomb_Split, Rocke_Whoosh
    }


	/// <summary>
	/// Shared instance, created lazily by GetInstance and cleared by RemoveInstance.
	/// </summary>
	private static SoundManager instance = null;
	
	private PlayerProfile playerProfile;

	/// <summary>
	/// Loaded by PlayBackGound and swapped onto the music source by PlayLastShip.
	/// </summary>
	private AudioClip lastShipClip;

	/// <summary>
	/// Volumes saved by SaveLastState in the 0–1 range for RestoreLastState; both start at 0, so
	/// restoring before any save leaves sound muted.
	/// </summary>
	private float lastBGVolume;
	private float lastSEVolume;

	/// <summary>
	/// Effect sources in the child order found under "Sound/UI"; Track ordinals index into this
	/// list, so the enum order must match the child order.
	/// </summary>
	private ArrayList soundTrack = null;
	/// <summary>
	/// Same scheme as soundTrack, for the sources under "Sound/SE_Bomb" and the BombSound ordinals.
	/// </summary>
	private ArrayList bombTrack = null;	
    private GameObject soundBG = null;
	private GameObject soundBGWav = null;
	private GameObject soundOcean = null;

    /// <summary>
    /// Private, so only GetInstance creates it; the play methods look these objects up again each
    /// time they run.
    /// </summary>
    private SoundManager()
	{
		soundBG = GameObject.Find ("Sound/BGMusic");
		soundBGWav = GameObject.Find ("Sound/WAV");
		playerProfile = PlayerProfile.GetInstance();
    }

    public static SoundManager GetInstance()
    {
        if(instance == null)
        {
            instance = new SoundManager();
        }
        return instance;
    }
	
	/// <summary>
	/// Releases the audio objects and drops the instance, so the next GetInstance builds a new one
	/// and repeats the scene lookups.
	/// </summary>
	public static void RemoveInstance()
	{
		if(instance != null)
		{
			instance.Release();
			instance = null;
		}
	}

	public void SaveLastState()
	{
        // The profile setting is 0–100; for example, 80 becomes 0.8.
        lastBGVolume = playerProfile.GetGameSetting(PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME) / 100.0f;
        lastSEVolume = playerProfile.GetGameSetting(PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME) / 100.0f;
		//mute
			SetMasterVolume (SoundType.BGMusic, 0.0f);
			SetMasterVolume (SoundType.SFX, 0.0f);
	}
	
	public void RestoreLastState()
	{
			// Uses the values saved earlier, not the current profile, so setting changes made
			// while muted are not applied here.
			SetMasterVolume (SoundType.BGMusic, lastBGVolume);
			SetMasterVolume (SoundType.SFX, lastSEVolume);
	}

    public void InitSound()
    {
		// Looked up here so that the effect volume also reaches the ocean source.
		soundOcean = GameObject.Find ("Sound/Ocean");
       
        GameObject audioObj = GameObject.Find("Sound/UI");

		//set multitrack
        Component[] audio = audioObj.GetComponentsInChildren(typeof(AudioSource));
        // Rebuilt on each call, so calling it again does not duplicate entries.
        soundTrack = new ArrayList();
		
        foreach (Component a in audio)
        {
            soundTrack.Add((AudioSource)a);
        }

        // Applies the profile's effect volume to the freshly gathered sources right away.
        SetMasterVolume(SoundType.SFX, playerProfile.GetGameSetting (PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME)/100.0f);
}

	public void LoadBombSound()
	{
		GameObject audioObj = GameObject.Find("Sound/SE_Bomb");
        
		//set multitrack
        Component[] audio = audioObj.GetComponentsInChildren(typeof(AudioSource));
        bombTrack = new ArrayList();
		
        foreach (Component a in audio)
        {
            bombTrack.Add((AudioSource)a);
        }
		
        // Reapplied so the newly found bomb sources get the current effect volume.
        SetMasterVolume(SoundType.SFX, playerProfile.GetGameSetting (PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME)/100.0f);
	}

    public void PlayMenuBackGound()
    {
        soundBG = GameObject.Find("Sound/BGMusic");
        soundBGWav = GameObject.Find("Sound/Ocean");
        soundOcean = GameObject.Find("Sound/Ocean");
        // Loaded by path from a Resources folder; the music source then plays it at the profile's
        // music volume.
        AudioClip musicClip = (AudioClip)Resources.Load("Sound/Battleship BGM/" + "BS Menu");
        soundBG.GetComponent<AudioSource>().clip = musicClip;
        soundBG.GetComponent<AudioSource>().Play();
            SetMasterVolume(SoundType.BGMusic, playerProfile.GetGameSetting (PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME)/100.0f);
    }

    public void PlayBackGound(int stage)
    {
        soundBG = GameObject.Find("Sound/BGMusic");
        soundBGWav = GameObject.Find("Sound/WAV");
        soundOcean = GameObject.Find("Sound/Ocean");

        AudioClip musicClip = null;
        AudioClip wavClip = null;

        // Integer division groups stages in threes: stages 0–2 get tropic, 3–5 arctic, 6–8
        // warzone, and 9 and above get the last track with no ambience. For example, stage 7 gives
        // 7/3 = 2, which selects warzone.
        if (stage / 3 < 1)
        {
            
            musicClip = (AudioClip)Resources.Load("Sound/Battleship BGM/" + "BS Tropic");
            wavClip = (AudioClip)Resources.Load("Sound/Battleship SFX/Ambience/" + "Seagulls");
        }
        else if (stage / 3 < 2)
        {
            musicClip = (AudioClip)Resources.Load("Sound/Battleship BGM/" + "BS Arctic");
            wavClip = (AudioClip)Resources.Load("Sound/Battleship SFX/Ambience/" + "Arctic Wind Loop");


        }
        else if (stage / 3 < 3)
        {
            musicClip = (AudioClip)Resources.Load("Sound/Battleship BGM/" + "BS Warzone");
            wavClip = (AudioClip)Resources.Load("Sound/Battleship SFX/Ambience/" + "Warzone Ambience Loop");
        }
        else
        {
            // wavClip stays null here, so the ambience source gets no clip and is stopped below.
            musicClip = (AudioClip)Resources.Load("Sound/Battleship BGM/" + "BS Bathroom");
        }
        
        soundBG.GetComponent<AudioSource>().clip = musicClip;
        soundBG.GetComponent<AudioSource>().loop = true;
        soundBG.GetComponent<AudioSource>().Play();

        soundBGWav.GetComponent<AudioSource>().clip = wavClip;
        soundBGWav.GetComponent<AudioSource>().loop = true;
        // Same threshold as above, so ambience only plays when a clip was loaded for the stage.
        if (stage / 3 < 3)
        {
            soundBGWav.GetComponent<AudioSource>().Play();
        }
        else
        {
            soundBGWav.GetComponent<AudioSource>().Stop();
        }
        //last ship clip
        lastShipClip = (AudioClip)Resources.Load("Sound/Battleship BGM/" + "BS Excite");
        
        SetMasterVolume(SoundType.BGMusic, playerProfile.GetGameSetting( PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME) / 100.0f);
    }

    public void PlayLastShip()
    {
        // The reference check keeps the track from restarting when this is called again while it
        // is already playing.
        if (soundBG.GetComponent<AudioSource>().clip != lastShipClip)
        {
            soundBG.GetComponent<AudioSource>().Stop();
            soundBG.GetComponent<AudioSource>().clip = lastShipClip;
            soundBG.GetComponent<AudioSource>().loop = true;
            soundBG.GetComponent<AudioSource>().Play();
        }

    }


    /// <summary>
    /// The enum value is the position in soundTrack, so InitSound must have filled the list first.
    /// </summary>
    public void PlayTrack(Track trackIndex)
    {
        ((AudioSource)soundTrack[(int)trackIndex]).Play();
    }

    /// <summary>
    /// Casts the int to Track and plays the source at that position.
    /// </summary>
    public void PlayTrack(int trackIndex)
    {
        PlayTrack((Track)trackIndex);
    }

    /// <summary>
    /// Needs LoadBombSound first; the BombSound ordinal indexes bombTrack.
    /// </summary>
    public bool isPlayBombTrack(BombSound trackIndex)
    {
        return ((AudioSource)bombTrack[(int)trackIndex]).isPlaying;
    }

    public void PlayBombTrack(BombSound trackIndex)
    {
        ((AudioSource)bombTrack[(int)trackIndex]).Play();
    }

    public void StopBombTrack(BombSound trackIndex)
    {
        ((AudioSource)bombTrack[(int)trackIndex]).Stop();
    }

    /// <summary>
    /// SFX sets every effect source found: the UI list, the ocean source, the sources under
    /// "Resource/Bombs", "SE_Move", everything under "SE_Bomb" and the ambience source. BGMusic
    /// only touches the music source. Values use AudioSource.volume's 0–1 range.
    /// </summary>
    public void SetMasterVolume(SoundType type, float value)
    {
        if (type == SoundType.SFX)
        {
            int i, size;
            size = soundTrack.Count;
            for (i = 0; i < size; i++)
            {
                ((AudioSource)soundTrack[i]).volume = value;
            }
            if (soundOcean)
            {
                soundOcean.GetComponent<AudioSource>().volume = value;
            }
            // Found by name on every call, so objects created later still get the current volume;
            // absent objects are skipped by the Unity null checks.
            GameObject obj = GameObject.Find("Resource/Bombs");
            if (obj)
            {
                Component[] audio = obj.GetComponentsInChildren(typeof(AudioSource));
                foreach (Component a in audio)
                {
                    ((AudioSource)a).volume = value;
                }
            }
            {
                GameObject g = GameObject.Find("SE_Move");
                if(g)
                {
                    g.GetComponent<AudioSource>().volume = value;
                }
            }
            {
                GameObject bombObj = GameObject.Find("SE_Bomb");
                if(bombObj)
                {
                    Component[] audio = bombObj.GetComponentsInChildren(typeof(AudioSource));
                    foreach (Component a in audio)
                    {
                        ((AudioSource)a).volume = value;
                    }
                }

                // The ambience source follows the effect volume, not the music volume.
                if(soundBGWav)
                {
                    soundBGWav.GetComponent<AudioSource>().volume = value;
                }
            }
        }
        else
        {
            soundBG.GetComponent<AudioSource>().volume = value;
        }
    }
    
    /// <summary>
    /// Clears the music clip but keeps its object, destroys the ambience and ocean objects, then
    /// stops and destroys every object carrying an AudioSource under "Resource/Sound".
    /// </summary>
    public void Release()
    {
        if (soundBG != null)
        {
			soundBG.GetComponent<AudioSource>().clip = null; // release resource
		}
        if (soundBGWav != null)
        {
			Object.Destroy(soundBGWav);	
			soundBGWav = null;
        }
        if (soundOcean != null)
        {
			Object.Destroy(soundOcean);	
			soundOcean = null;
        }

        Component[] arrComponent = GameObject.Find("Resource/Sound").GetComponentsInChildren(typeof(AudioSource));

        foreach (Component component in arrComponent)
        {
            ((AudioSource)component).Stop();
            // Destroys the whole GameObject holding each source, not just the component.
            Object.Destroy(component.gameObject);
        }
    }
}
