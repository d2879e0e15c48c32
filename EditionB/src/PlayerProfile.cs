/*
 * Keeps a player's profile in Unity PlayerPrefs: a name, a medal grid of ten stages by three medal
 * slots, ten stage-finish flags, three game settings and a ten-entry high-score table. On Awake it
 * either reads all of this back or, for a new player, writes a full set of defaults and marks the
 * player as known. After that, getters serve in-memory copies. Game settings write through to
 * PlayerPrefs as they change. The ranking changes only in memory through UpdateRanking and
 * SetupName, and reaches PlayerPrefs only when SaveRanking runs. The generic Save and Load helpers
 * read and write any key directly.
 */
#pragma warning disable 109
using UnityEngine;

using UnityScript.Lang;

[System.Serializable]
public class PlayerProfile : MonoBehaviour
{
    private string playerName = null;
    /// <summary>
    /// The outer Array has one entry per stage, ten in all, and each entry is an inner Array of
    /// medal values indexed by medal slot 0 to 2.
    /// </summary>
    private Array medalRecord = null;
    /// <summary>
    /// Holds one value per stage, where 1 marks the stage as finished.
    /// </summary>
    private Array finishStage = null;
    private bool unlockLast = true;
    /// <summary>
    /// Holds SE volume, BG volume and sensitivity as integers on the 0 to 100 scale written by the
    /// defaults and by SetGameSetting.
    /// </summary>
    private int[] gameSetting = null;

    private Profile[] ranking = null;
    /// <summary>
    /// Holds the slot where UpdateRanking last placed a score, or -1 when that score did not place.
    /// </summary>
    private int lastRank = -1;

    public virtual void Awake () 
    {   
        // A new player gets defaults written out, while a returning player's saved profile is
        // read.
        if (!GetNewPlayer ())
            LoadRMS ();
        else
            RestoreProfile ();
    }
    
    public virtual void Start ()
    {
    }

    /// <summary>
    /// Returns true when the NewPlayer key is absent or holds 0, and RestoreProfile sets it to 1 so
    /// that later runs load instead.
    /// </summary>
    public virtual bool GetNewPlayer(){
        string keyName = "NewPlayer";
        int def = 0;
        if(PlayerPrefs.HasKey(keyName))
            def = PlayerPrefs.GetInt(keyName);
        return (def == 0) ? true : false;
    }  

    public virtual void LoadRMS(){
        string keyName = null;

        //PlayerName
        keyName = "PlayerName";
        if(PlayerPrefs.HasKey(keyName))
            this.playerName = PlayerPrefs.GetString(keyName);
    
        //MedalRecord
        Array array = null;
        this.medalRecord = new Array();
        for(int i = 0; i < 10; i++){
            array = new Array();
            for(int j = 0; j < 3; j++){
                keyName = "Medal" + i.ToString("d2") + j;
                // Only keys that exist are pushed, so a stage's inner array can hold fewer than
                // three values, with later slots shifting down.
                if(PlayerPrefs.HasKey(keyName))
                    array.push(PlayerPrefs.GetInt(keyName));
            }
            medalRecord.push(array);
        }


        //FinishStage
        this.finishStage = new Array();
        this.unlockLast = true;
        for(int i = 0; i < 10; i++){
            keyName = "FinishStage" + i.ToString("d2");
            // Missing stage keys are skipped rather than filled, so indexes into finishStage line
            // up with stage numbers only when all ten keys exist.
            if(PlayerPrefs.HasKey(keyName)){
                finishStage.push(PlayerPrefs.GetInt(keyName));
                if(PlayerPrefs.GetInt(keyName) == 0)
                    unlockLast = false;
            }

        }

        //GameSetting
        this.gameSetting = new int[3];
        keyName = "SEVolume";
        // GetInt gives 0 for a missing key, so an absent setting loads as 0 rather than as its
        // default.
        gameSetting[0] = PlayerPrefs.GetInt(keyName);
        keyName = "BGVolume";
        gameSetting[1] = PlayerPrefs.GetInt(keyName);
        keyName = "Sensitivity";
        gameSetting[2] = PlayerPrefs.GetInt(keyName);

        //Ranking
        ranking = new Profile[10];
        Profile profile = null;
        for(int i = 0; i < 10; i++) {
            profile = new Profile();

            // Keys are built without padding, such as PlayerName3 and PlayerScore3, while the bare
            // PlayerName key holds the profile's own name.
            keyName = "PlayerName" + i;
            profile.name = PlayerPrefs.GetString(keyName);

            keyName = "PlayerScore" + i;
            profile.score = PlayerPrefs.GetInt(keyName);
            ranking[i] = profile;
        }
    
    }

    public virtual void RestoreProfile(){
        string keyName = "NewPlayer";
        // Marks the player as known so that Awake takes the load path next time.
        PlayerPrefs.SetInt(keyName, 1);

        //PlayerName
        keyName = "PlayerName";
        this.playerName = "Player 1";
        PlayerPrefs.SetString(keyName, playerName);
        PlayerPrefs.SetInt("FirstPlay",  1);

        //MedalRecord
        Array array = null;
        this.medalRecord = new Array();
        for(int i = 0; i < 10; i++){
            array = new Array();
            for(int j = 0; j < 3; j++){
                keyName = "Medal" + i.ToString("d2") + j;
                array.push(0);
                PlayerPrefs.SetInt(keyName, 0);
            }
            medalRecord.push(array);
        }


        //FinishStage
        this.finishStage = new Array();
        for(int i = 0; i < 10; i++){
            keyName = "FinishStage" + i.ToString("d2");
                finishStage.push(0);
                PlayerPrefs.SetInt(keyName, 0);
        }


        //GameSetting
        this.gameSetting = new int[3];
        // Both volumes default to 100 and sensitivity to 50, matching the values written to
        // PlayerPrefs below.
        for(int i = 0; i < 2; i++)
            gameSetting[i] = 100;
        gameSetting[2] = 50;
        keyName = "SEVolume";
        PlayerPrefs.SetInt(keyName, 100);
        keyName = "BGVolume";
        PlayerPrefs.SetInt(keyName, 100);
        keyName = "Sensitivity";
        PlayerPrefs.SetInt(keyName, 50);

        //Ranking
        ranking = new Profile[10];
        Profile profile = null;
        for(int i = 0; i < 10; i++) {
            profile = new Profile();

            keyName = "PlayerName" + i;
            switch (i) {
            case 0:
                PlayerPrefs.SetString(keyName, "Ernie");
                profile.name = "Ernie";
                break;
            case 1:
                PlayerPrefs.SetString(keyName, "Madison");
                profile.name = "Madison";
                break;
            case 2:
                PlayerPrefs.SetString(keyName, "Mark");
                profile.name = "Mark";
                break;
            case 3:
                PlayerPrefs.SetString(keyName, "Lynette");
                profile.name = "Lynette";
                break;
            case 4:
                PlayerPrefs.SetString(keyName, "Kenny");
                profile.name = "Kenny";
                break;
            case 5:
                PlayerPrefs.SetString(keyName, "Zack");
                profile.name = "Zack";
                break;
            case 6:
                PlayerPrefs.SetString(keyName, "Marco");
                profile.name = "Marco";
                break;
            case 7:
                PlayerPrefs.SetString(keyName, "Ada");
                profile.name = "Ada";
                break;
            case 8:
                PlayerPrefs.SetString(keyName, "Calvin");
                profile.name = "Calvin";
                break;
            case 9:
                PlayerPrefs.SetString(keyName, "Keith");
                profile.name = "Keith";
                break;
            }

            keyName = "PlayerScore" + i;
            // Scores fall by 200 per slot, so slot 0 gets (10-0)*200+1500 = 3500 and slot 9 gets
            // 1*200+1500 = 1700, which leaves the table sorted highest first.
            PlayerPrefs.SetInt(keyName, (10 - i) * 200+ 1500);
            profile.score =  (10 - i) * 200 + 1500;
            ranking[i] = profile;
        }

        //ALLclear
        this.unlockLast = false;
    
    }

    public virtual void SaveInt(string keyName, int value) {
        PlayerPrefs.SetInt(keyName, value);
    } 
    
    public virtual void SaveString(string keyName, string value) {
        PlayerPrefs.SetString(keyName, value);
    }

    public virtual void SaveVector3(string keyName, Vector3 value) {
        // The casts drop the fraction toward zero, so 2.7 is stored as 2 and -2.7 as -2, and
        // LoadVector3 reads the same three suffixed keys back.
        PlayerPrefs.SetInt(keyName + "x", (int)value.x);
        PlayerPrefs.SetInt(keyName + "y", (int)value.y);
        PlayerPrefs.SetInt(keyName + "z", (int)value.z);
    }

    public virtual int LoadInt(string keyName) {
        return PlayerPrefs.GetInt(keyName);
    }
    
    public virtual string LoadString(string keyName) {
        return PlayerPrefs.GetString(keyName);
    } 

    public virtual Vector3 LoadVector3(string keyName) {
        return new Vector3(PlayerPrefs.GetInt(keyName + "x"), PlayerPrefs.GetInt(keyName + "y"), PlayerPrefs.GetInt(keyName + "z"));
    }

    /// <summary>
    /// Returns the stored integer, such as 100 for full volume, not the 0 to 1 fraction that
    /// SetGameSetting takes.
    /// </summary>
    public virtual float GetGameSetting(int index) {
        return gameSetting[index];
    }
    
    public virtual void SetGameSetting(int index, float value) {
        string keyName = null;
        // The value is scaled by 100, so 0.5 becomes 50, and an index outside 0 to 2 throws here
        // before anything is written.
        gameSetting[index] = UnityBuiltins.parseInt(value * 100);
        switch (index) {
        case 0:
            keyName = "SEVolume";
            PlayerPrefs.SetInt(keyName, UnityBuiltins.parseInt(value*100)); break;
        case 1:
            keyName = "BGVolume";
            PlayerPrefs.SetInt(keyName, UnityBuiltins.parseInt(value*100)); break;
        case 2:
            keyName = "Sensitivity";
            PlayerPrefs.SetInt(keyName, UnityBuiltins.parseInt(value*100)); break;
        }
    }

    /// <summary>
    /// This is the only place where ranking changes made by UpdateRanking and SetupName are written
    /// to PlayerPrefs.
    /// </summary>
    public virtual void SaveRanking() {
        string keyName = string.Empty;

        for(int i = 0; i < 10; i++) {
            keyName = "PlayerName" + i;
            PlayerPrefs.SetString(keyName, ranking[i].name);

            keyName = "PlayerScore" + i;
            PlayerPrefs.SetInt(keyName, ranking[i].score);

            ranking[i].name = PlayerPrefs.GetString("PlayerName" + i);
            ranking[i].score = PlayerPrefs.GetInt("PlayerScore" + i);


        }
    }

    public virtual Profile GetRanking(int rank) {
        return ranking[rank];
    }

    public virtual Array GetMedalList(int stage) {
        return (Array)medalRecord[stage];
    }
    
    /// <summary>
    /// Returns true when any of the ten stages holds 1 in the given medal slot, comparing against a
    /// boxed int 1 since the stored values are ints.
    /// </summary>
    public virtual bool GetUnlockMedal(int medal) { 
        Array array = null;
        for (int stage = 0; stage < 10; stage++) {
            array = (Array)medalRecord[stage];
            if (object.Equals(array[medal], 1)){
                return true;
            }
        }
        return false;
    }
    
    public virtual bool GetUnlockStage() {
        // Only the first eight stages are checked, so stages 8 and 9 don't affect the result.
        for (int i = 0; i < 8; i++) {
            if (!object.Equals(finishStage[i], 1))
                return false;
        }
        return true;
    }

    public virtual bool GetFinishStage(int stage) {
        return object.Equals(finishStage[stage], 1) ? true : false;
    }

    public virtual bool GetFirstPlay() {
        return (PlayerPrefs.GetInt("FirstPlay")== 1) ? true : false;
    }

    /// <summary>
    /// Returns true in every case.
    /// </summary>
    public virtual bool SetFirstPlay(bool play) {

        if (play) {
            PlayerPrefs.SetInt("FirstPlay", 1);
        }
        else {
            PlayerPrefs.SetInt("FirstPlay", 0);
        }
        return true;
    }

    /// <summary>
    /// Walks from the bottom slot upward, moving each entry whose score is at or below the new one
    /// down a slot and writing the new score in its place, and slot 9's old entry is dropped. It
    /// stops at the first strictly higher score, so a tie places above the existing entry. With
    /// default scores and 2000, slot 9 (1700) takes 2000, then 1900 moves to slot 9 and slot 8
    /// takes 2000, and slot 7 (2100) stops the walk, returning 8. The placed slot keeps the moved
    /// name until SetupName runs.
    /// </summary>
    public virtual int UpdateRanking(int score) {
        lastRank = -1;
        for(int i = 9; i >= 0; i--) {
            if( ranking[i].score > score) {
                break;
            }

            if( i + 1 < 10 ){
                ranking[i+1].name = ranking[i].name;
                ranking[i+1].score = ranking[i].score;
            }
            ranking[i].score = score;
            lastRank = i;
        }
        return lastRank;
    }

    /// <summary>
    /// Names the slot set by the last UpdateRanking, so lastRank must be 0 or more, since -1 makes
    /// the index throw.
    /// </summary>
    public virtual void SetupName(string playerName) {
        ranking[lastRank].name = playerName;
    }
}
