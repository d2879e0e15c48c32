/*
 * Keeps a single in-memory copy of the player's progress, medals, audio and sensitivity settings
 * and a ten-entry high-score table, and mirrors each change into PlayerPrefs. The first
 * GetInstance call builds the copy: a first run writes defaults, and later runs read the saved
 * keys back. Stage completion, medal writes and setting changes are saved at once. Ranking changes
 * stay in memory until SaveRanking is called, and SetupName needs a prior UpdateRanking that
 * placed the score.
 */
using System.Collections;
using UnityEngine;

public class PlayerProfile
{
	private static PlayerProfile instance;

	private ArrayList medalRecord;

	private ArrayList finishStage;

	private int[] gameSetting;

	private PlayerProfile.Profile[] ranking;

	/// <summary>
	/// Slot that the last UpdateRanking call wrote the score into, or -1 if the score did not
	/// place.
	/// </summary>
	private int lastRank = -1;

	private PlayerProfile()
	{
		// A missing or zero "NewPlayer" key counts as a new player; RestoreProfile then sets it to
		// 1, so later runs take the load path.
		if (!this.GetNewPlayer())
		{
			this.LoadRMS();
		}
		else
		{
			this.RestoreProfile();
		}
	}

	public static PlayerProfile GetInstance()
	{
		if (PlayerProfile.instance == null)
		{
			PlayerProfile.instance = new PlayerProfile();
		}
		return PlayerProfile.instance;
	}

	public bool GetNewPlayer()
	{
		string keyName = "NewPlayer";
		int newPlayer = 0;
		if (PlayerPrefs.HasKey(keyName))
		{
			newPlayer = this.LoadInt(keyName);
		}
		return newPlayer == 0;
	}

	/// <summary>
	/// Keys that are absent are skipped rather than defaulted. A medal list can hold fewer than
	/// three entries, and finishStage fewer than ten, so index lookups on them can fall outside the
	/// list.
	/// </summary>
	public void LoadRMS()
	{
		string keyName = "PlayerName";
		this.medalRecord = new ArrayList();
		for (int i = 0; i < 10; i++)
		{
			ArrayList arrayList = new ArrayList();
			for (int j = 0; j < 3; j++)
			{
				keyName = "Medal" + i.ToString("d2") + j;
				if (PlayerPrefs.HasKey(keyName))
				{
					arrayList.Add(this.LoadInt(keyName));
				}
			}
			this.medalRecord.Add(arrayList);
		}
		this.finishStage = new ArrayList();
		for (int k = 0; k < 10; k++)
		{
			keyName = "FinishStage" + k.ToString("d2");
			if (PlayerPrefs.HasKey(keyName))
			{
				// Debug builds mark every stored stage as finished, whatever value was saved.
				if (Setting.IS_DEBUG)
				{
					this.finishStage.Add(1);
				}
				else
				{
					this.finishStage.Add(this.LoadInt(keyName));
				}
			}
		}
		this.gameSetting = new int[3];
		this.gameSetting[(int)PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME] = this.LoadInt("SEVolume");
		this.gameSetting[(int)PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME] = this.LoadInt("BGVolume");
		this.gameSetting[(int)PlayerProfile.GAME_SETTING_FIELD.SENSITIVITY] = this.LoadInt("Sensitivity");
		this.ranking = new PlayerProfile.Profile[10];
		for (int l = 0; l < 10; l++)
		{
			this.ranking[l] = new PlayerProfile.Profile();
			this.ranking[l].name = this.LoadString("PlayerName" + l);
			if (Setting.SHOW_INPUT_NAME)
			{
				this.ranking[l].score = 0;
			}
			else
			{
				this.ranking[l].score = this.LoadInt("PlayerScore" + l);
			}
		}
		// This flag discards everything just loaded and overwrites both memory and storage with
		// defaults.
		if (Setting.RESTORE_RMS)
		{
			this.RestoreProfile();
		}
	}

	/// <summary>
	/// Resets every stored key to defaults and rebuilds all in-memory lists at full size: three
	/// zero medals for each of ten stages and ten unfinished stages.
	/// </summary>
	public void RestoreProfile()
	{
		this.SaveInt("NewPlayer", 1);
		this.SaveString("PlayerName", "Player 1");
		this.SaveInt("FirstPlay", 1);
		this.medalRecord = new ArrayList();
		for (int i = 0; i < 10; i++)
		{
			ArrayList arrayList = new ArrayList();
			for (int j = 0; j < 3; j++)
			{
				string keyName = "Medal" + i.ToString("d2") + j;
				arrayList.Add(0);
				this.SaveInt(keyName, 0);
			}
			this.medalRecord.Add(arrayList);
		}
		this.finishStage = new ArrayList();
		for (int k = 0; k < 10; k++)
		{
			string keyName = "FinishStage" + k.ToString("d2");
			this.finishStage.Add(0);
			this.SaveInt(keyName, 0);
		}
		this.gameSetting = new int[3];
		// Indices 0 and 1 are SE_VOLUME and BG_VOLUME, so both volumes start at 100.
		for (int l = 0; l < 2; l++)
		{
			this.gameSetting[l] = 100;
		}
		this.gameSetting[(int)PlayerProfile.GAME_SETTING_FIELD.SENSITIVITY] = 50;
		this.SaveInt("SEVolume", 100);
		this.SaveInt("BGVolume", 100);
		this.SaveInt("Sensitivity", 50);
		this.ranking = new PlayerProfile.Profile[10];
		for (int m = 0; m < 10; m++)
		{
			this.ranking[m] = new PlayerProfile.Profile();
			this.ranking[m].name = TextBuilder.GetText((TextBuilder.TEXT_STRING)((int)TextBuilder.TEXT_STRING.PLAYER_1 + m));
			// Gives a descending default table: slot 0 scores 3500 and slot 9 scores 1700.
			this.ranking[m].score = (10 - m) * 200 + 1500;
			this.SaveString("PlayerName" + m, this.ranking[m].name);
			this.SaveInt("PlayerScore" + m, this.ranking[m].score);
		}
	}

	public void SaveInt(string keyName, int value)
	{
		Debug.Log("[PlayerProfile]SaveInt: " + keyName + " -> " + value);
		PlayerPrefs.SetInt(keyName, value);
	}

	public void SaveBool(string keyName, bool value)
	{
		PlayerPrefs.SetInt(keyName, (!value) ? 0 : 1);
	}

	public void SaveString(string keyName, string value)
	{
		PlayerPrefs.SetString(keyName, value);
	}

	/// <summary>
	/// Each component is rounded to the nearest integer and stored under the key plus "x", "y" or
	/// "z", so fractional parts are lost.
	/// </summary>
	public void SaveVector3(string keyName, Vector3 value)
	{
		this.SaveInt(keyName + "x", Mathf.RoundToInt(value.x));
		this.SaveInt(keyName + "y", Mathf.RoundToInt(value.y));
		this.SaveInt(keyName + "z", Mathf.RoundToInt(value.z));
	}

	public int LoadInt(string keyName)
	{
		return PlayerPrefs.GetInt(keyName);
	}

	public bool LoadBool(string keyName)
	{
		return this.LoadInt(keyName) == 1;
	}

	public string LoadString(string keyName)
	{
		return PlayerPrefs.GetString(keyName);
	}

	public Vector3 LoadVector3(string keyName)
	{
		return new Vector3((float)this.LoadInt(keyName + "x"), (float)this.LoadInt(keyName + "y"), (float)this.LoadInt(keyName + "z"));
	}

	public int GetGameSetting(PlayerProfile.GAME_SETTING_FIELD index)
	{
		return this.gameSetting[(int)index];
	}

	/// <summary>
	/// Updates memory and persists only the one key for the given field.
	/// </summary>
	public void SetGameSetting(PlayerProfile.GAME_SETTING_FIELD index, int value)
	{
		this.gameSetting[(int)index] = value;
		switch (index)
		{
		case PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME:
			this.SaveInt("SEVolume", value);
			break;
		case PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME:
			this.SaveInt("BGVolume", value);
			break;
		case PlayerProfile.GAME_SETTING_FIELD.SENSITIVITY:
			this.SaveInt("Sensitivity", value);
			break;
		}
	}

	public void SaveRanking()
	{
		for (int i = 0; i < 10; i++)
		{
			this.SaveString("PlayerName" + i, this.ranking[i].name);
			this.SaveInt("PlayerScore" + i, this.ranking[i].score);
		}
	}

	public PlayerProfile.Profile GetRanking(int rank)
	{
		return this.ranking[rank];
	}

	/// <summary>
	/// Overwrites entries by index, so the stage's list must already hold at least medalList.Length
	/// items.
	/// </summary>
	public void saveMedalList(int stage, int[] medalList)
	{
		for (int i = 0; i < medalList.Length; i++)
		{
			((ArrayList)this.medalRecord[stage])[i] = medalList[i];
			this.SaveInt("Medal" + stage.ToString("d2") + i, medalList[i]);
		}
	}

	public ArrayList GetMedalList(int stage)
	{
		return (ArrayList)this.medalRecord[stage];
	}

	/// <summary>
	/// True if any of the ten stages has a 1 at position medal.
	/// </summary>
	public bool GetUnlockMedal(int medal)
	{
		int stage = 0;
		while (stage < 10)
		{
			ArrayList arrayList = (ArrayList)this.medalRecord[stage];
			if ((int)arrayList[medal] == 1)
			{
				return true;
			}
			stage++;
		}
		return false;
	}

	/// <summary>
	/// Only stages 0 to 7 count; stages 8 and 9 are never checked.
	/// </summary>
	public bool GetUnlockStage()
	{
		for (int i = 0; i < 8; i++)
		{
			if ((int)this.finishStage[i] != 1)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Indices outside 0 to 7 are ignored without any error.
	/// </summary>
	public void SetFinishStage(int stage)
	{
		if (stage < 8 && stage >= 0)
		{
			this.finishStage[stage] = 1;
			string keyName = "FinishStage" + stage.ToString("d2");
			this.SaveInt(keyName, 1);
		}
	}

	public bool GetFinishStage(int stage)
	{
		return (int)this.finishStage[stage] == 1;
	}

	public bool GetFirstPlay()
	{
		return this.LoadBool("FirstPlay");
	}

	public void SetFirstPlay(bool play)
	{
		this.SaveBool("FirstPlay", play);
	}

	/// <summary>
	/// Works upward from the last slot, moving each lower-scored entry down one place and putting
	/// the score in the freed slot. For scores 3500 down to 1700 and a score of 2000: slot 9 is
	/// dropped, 1900 moves to slot 9, 2000 goes into slot 8, and the scan stops at 2100, so the
	/// method returns 8.
	/// </summary>
	public int UpdateRanking(int score)
	{
		this.lastRank = -1;
		for (int i = 9; i >= 0; i--)
		{
			// The strict comparison places a new score above existing entries with an equal score.
			if (this.ranking[i].score > score)
			{
				return this.lastRank;
			}
			if (i + 1 < 10)
			{
				this.ranking[i + 1].name = this.ranking[i].name;
				this.ranking[i + 1].score = this.ranking[i].score;
			}
			// Only the score is written; the slot keeps its old name until SetupName runs.
			this.ranking[i].score = score;
			this.lastRank = i;
		}
		return this.lastRank;
	}

	/// <summary>
	/// Valid only after UpdateRanking has returned a rank of 0 or more; with -1 the index is out of
	/// range.
	/// </summary>
	public void SetupName(string playerName)
	{
		this.ranking[this.lastRank].name = playerName;
	}

	public enum PLAYER_FIELD
	{
		NAME,
		SCORE
	}

	public enum RANING_FIELD
	{
		NAME,
		RANK
	}

	public enum GAME_SETTING_FIELD
	{
		SE_VOLUME,
		BG_VOLUME,
		SENSITIVITY
	}

	public enum MEDAL_FIELD
	{
		UNTOUCHABLE,
		WINDFALL,
		CLOSECALL
	}

	public class Profile
	{
		public string name;

		public int score;
	}
}
