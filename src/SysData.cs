/*
 * Holds the game's session state across scene loads: the player's and enemy's captains and
 * factions, the campaign's opponent order, crystal counts, stage, game status and win/skirmish
 * flags. Sound, music and language settings are kept in PlayerPrefs rather than in fields, so they
 * persist between runs. Awake keeps the object alive across scenes and writes default settings the
 * first time. Scene changes go through LoadLevel, which fades the screen and, where needed, the
 * music before loading. The music coroutines MusicOn and MusicOff ramp the attached AudioSource's
 * volume in ten 0.1 steps, and SaveGame records the stage and player captain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SysData : MonoBehaviour
{
    private bool isWinner;
    /// <summary>
    /// Opponent order for the campaign, nine entries built by SetCaptainEnemyList from the player's
    /// captain; indices 0..8 match the range SetStage allows.
    /// </summary>
    private EnumCaptain[] captainEnemyList;
    private int crystalRed;
    private int crystalBlue;
    private int crystalGreen;
    private bool isSkirmish;
    private int medals;
    /// <summary>
    /// Index into backgroundMusics of the track last chosen by MusicOn; 0 marks the track started
    /// in Awake, and LoadLevel only fades music out when this is non-zero.
    /// </summary>
    private int musicCode;
    private float playTime;
    private int points;
    private int stage;
    private EnumGameStatus gameStatus;
    public EnumCaptain captainPlayer;
    public EnumCaptain captainEnemy;
    public EnumFaction factionPlayer;
    public EnumFaction factionEnemy;
    public bool isFullVersion;
    public AudioClip[] backgroundMusics;
    public virtual void Awake()
    {
        // Without this the object and its settings and state would be destroyed on every
        // Application.LoadLevel call.
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        this.gameStatus = EnumGameStatus.loading;
        // Seed each setting only when its key is absent, so later runs keep the player's choices;
        // the music and sound getters read 0 for a missing key and would report off.
        if (!PlayerPrefs.HasKey("soundOn"))
            this.SetIsSoundOn(true);
        if (!PlayerPrefs.HasKey("musicOn"))
            this.SetIsMusicOn(true);
        if (!PlayerPrefs.HasKey("language"))
            this.SetLanguage(EnumLanguage.englishUS);
        // SetIsMusicOn(true) above may already have started playback; Play here restarts the clip
        // from the beginning either way.
        if (this.IsMusicOn())
        {
            this.audio.Play();
            this.musicCode = 0;
        }
    }
    public virtual EnumCaptain GetCaptainEnemyList(int i)
    {
        return this.captainEnemyList[i];
    }
    public virtual EnumCaptain[] GetCaptainEnemyList()
    {
        return this.captainEnemyList;
    }
    public virtual int GetCrystalRed()
    {
        return this.crystalRed;
    }
    public virtual int GetCrystalBlue()
    {
        return this.crystalBlue;
    }
    public virtual int GetCrystalGreen()
    {
        return this.crystalGreen;
    }
    public virtual int GetStage()
    {
        return this.stage;
    }
    public virtual EnumGameStatus GetGameStatus()
    {
        return this.gameStatus;
    }
    public virtual EnumLanguage GetLanguage()
    {
        EnumLanguage language;
        // Enum.Parse throws if the stored string is not an EnumLanguage member name; SetLanguage
        // writes lg.ToString(), so values it stored parse back.
        if (PlayerPrefs.HasKey("language"))
            language = ((EnumLanguage)System.Enum.Parse(typeof(EnumLanguage),PlayerPrefs.GetString("language")));
        else
            language = EnumLanguage.englishUS;
        return language;
    }
    public virtual bool IsFullVersion()
    {
        return this.isFullVersion;
    }
    public virtual bool IsMusicOn()
    {
        // The stored value is 1 for on and 0 for off; any exception from reading falls through to
        // the default of on.
        try
        {
            return PlayerPrefs.GetInt("musicOn") == 1;
        }
        catch (Exception exception)
        {
            print(exception);
        }
        return true;
    }
    public virtual int GetMusicCode()
    {
        return this.musicCode;
    }
    public virtual bool IsSoundOn()
    {
        try
        {
            return PlayerPrefs.GetInt("soundOn") == 1;
        }
        catch (Exception exception)
        {
            print(exception);
        }
        return true;
    }
    public virtual bool IsSkirmish()
    {
        return this.isSkirmish;
    }
    public virtual bool IsWinner()
    {
        return this.isWinner;
    }
    /// <summary>
    /// Coroutine: starts the screen fade-out on the FadeInOut component, picks the music and save
    /// behaviour for the target scene, then waits 2 seconds so the one-second volume fade and the
    /// screen fade can finish before the scene loads.
    /// </summary>
    public virtual IEnumerator LoadLevel(string level)
    {
        ((FadeInOut)this.GetComponent(typeof(FadeInOut))).FadeOut();
        // This test runs before the SelectCaptain remapping below, so a SelectCaptain request is
        // handled only by its own branch.
        if (level == "MenuScreen" && this.musicCode != 0)
            this.StartCoroutine(this.MusicOff());
        if (level == "SelectCaptain")
        {
            // SelectCaptain is not loaded as its own scene; it opens MenuScreen with the status
            // set to menuScreen.
            level = "MenuScreen";
            this.SetGameStatus(EnumGameStatus.menuScreen);
            if (this.musicCode != 0)
                this.StartCoroutine(this.MusicOff());
        }
        if (level == "StartLogo")
        {
            // Progress is saved only in campaign play, and only once past stage 0, so returning to
            // the logo from the first stage or from a skirmish leaves the existing save as it was.
            if (!this.IsSkirmish() && this.GetStage() > 0)
                this.SaveGame(true);
            if (this.musicCode != 0)
                this.StartCoroutine(this.MusicOff());
        }
        // Unlike the other targets, Battlefield always fades out, even when musicCode is 0.
        if (level == "Battlefield")
            this.StartCoroutine(this.MusicOff());
        yield return new WaitForSeconds(2);
        Application.LoadLevel(level);
        yield break;
    }
    public virtual void RandomEnemy()
    {
        // The integer overload of Random.Range excludes its upper bound, so enemyIndex is 0..8,
        // one value for each of the nine captains; 8 falls through to dlinia.
        int enemyIndex = UnityEngine.Random.Range(0,9);
        print("Enemy: " + enemyIndex);
        if (enemyIndex == 0)
            this.SetCaptain(EnumCaptain.landford,false);
        else
            if (enemyIndex == 1)
                this.SetCaptain(EnumCaptain.kalya,false);
            else
                if (enemyIndex == 2)
                    this.SetCaptain(EnumCaptain.claus,false);
                else
                    if (enemyIndex == 3)
                        this.SetCaptain(EnumCaptain.lethal,false);
                    else
                        if (enemyIndex == 4)
                            this.SetCaptain(EnumCaptain.bork,false);
                        else
                            if (enemyIndex == 5)
                                this.SetCaptain(EnumCaptain.zark,false);
                            else
                                if (enemyIndex == 6)
                                    this.SetCaptain(EnumCaptain.omega,false);
                                else
                                    if (enemyIndex == 7)
                                        this.SetCaptain(EnumCaptain.alpha,false);
                                    else
                                        this.SetCaptain(EnumCaptain.dlinia,false);
    }
    /// <summary>
    /// True stores the current stage and the player captain's name; false clears the save to stage
    /// 0 and an empty captain name.
    /// </summary>
    public virtual void SaveGame(bool b)
    {
        if (b)
        {
            PlayerPrefs.SetInt("saveLevel",this.stage);
            PlayerPrefs.SetString("saveCaptain",this.captainPlayer.ToString());
            print("Saved Game: Captain " + this.captainPlayer + " Stage: " + this.stage);
        }
        else
        {
            PlayerPrefs.SetInt("saveLevel",0);
            PlayerPrefs.SetString("saveCaptain",string.Empty);
            print("Saved Game: CLEAN");
        }
    }
    /// <summary>
    /// Sets either the player's or the enemy's captain and derives that side's faction: landford,
    /// claus and kalya give orionAlliance; bork, lethal and zark give zamorianEmpire; every other
    /// captain gives machineLegion.
    /// </summary>
    public virtual void SetCaptain(EnumCaptain cp, bool isPlayer)
    {
        if (isPlayer)
        {
            this.captainPlayer = cp;
            if (this.captainPlayer == EnumCaptain.landford || this.captainPlayer == EnumCaptain.claus || this.captainPlayer == EnumCaptain.kalya)
                this.factionPlayer = EnumFaction.orionAlliance;
            else
                if (this.captainPlayer == EnumCaptain.bork || this.captainPlayer == EnumCaptain.lethal || this.captainPlayer == EnumCaptain.zark)
                    this.factionPlayer = EnumFaction.zamorianEmpire;
                else
                    this.factionPlayer = EnumFaction.machineLegion;
            print("Player Faction: " + this.factionPlayer + "Player Captain: " + this.captainPlayer);
        }
        else
        {
            this.captainEnemy = cp;
            if (this.captainEnemy == EnumCaptain.landford || this.captainEnemy == EnumCaptain.claus || this.captainEnemy == EnumCaptain.kalya)
                this.factionEnemy = EnumFaction.orionAlliance;
            else
                if (this.captainEnemy == EnumCaptain.bork || this.captainEnemy == EnumCaptain.lethal || this.captainEnemy == EnumCaptain.zark)
                    this.factionEnemy = EnumFaction.zamorianEmpire;
                else
                    this.factionEnemy = EnumFaction.machineLegion;
            print("Enemy Faction: " + this.factionEnemy + "Enemy Captain: " + this.captainEnemy);
        }
    }
    /// <summary>
    /// Builds the nine-opponent order for the player's captain, which must be set first through
    /// SetCaptain. In each table the entry at index 8 is the player's own captain and indices 6 and
    /// 7 are the other two captains of the player's faction, so those three come last. A player
    /// captain with no table leaves the array at default enum values.
    /// </summary>
    public virtual void SetCaptainEnemyList()
    {
        this.captainEnemyList = new EnumCaptain[9];
        if (this.captainPlayer == EnumCaptain.landford)
        {
            this.captainEnemyList[0] = EnumCaptain.alpha;
            this.captainEnemyList[1] = EnumCaptain.zark;
            this.captainEnemyList[2] = EnumCaptain.omega;
            this.captainEnemyList[3] = EnumCaptain.dlinia;
            this.captainEnemyList[4] = EnumCaptain.bork;
            this.captainEnemyList[5] = EnumCaptain.lethal;
            this.captainEnemyList[6] = EnumCaptain.kalya;
            this.captainEnemyList[7] = EnumCaptain.claus;
            this.captainEnemyList[8] = EnumCaptain.landford;
        }
        if (this.captainPlayer == EnumCaptain.kalya)
        {
            this.captainEnemyList[0] = EnumCaptain.omega;
            this.captainEnemyList[1] = EnumCaptain.zark;
            this.captainEnemyList[2] = EnumCaptain.alpha;
            this.captainEnemyList[3] = EnumCaptain.lethal;
            this.captainEnemyList[4] = EnumCaptain.bork;
            this.captainEnemyList[5] = EnumCaptain.dlinia;
            this.captainEnemyList[6] = EnumCaptain.landford;
            this.captainEnemyList[7] = EnumCaptain.claus;
            this.captainEnemyList[8] = EnumCaptain.kalya;
        }
        if (this.captainPlayer == EnumCaptain.claus)
        {
            this.captainEnemyList[0] = EnumCaptain.zark;
            this.captainEnemyList[1] = EnumCaptain.alpha;
            this.captainEnemyList[2] = EnumCaptain.lethal;
            this.captainEnemyList[3] = EnumCaptain.dlinia;
            this.captainEnemyList[4] = EnumCaptain.bork;
            this.captainEnemyList[5] = EnumCaptain.omega;
            this.captainEnemyList[6] = EnumCaptain.kalya;
            this.captainEnemyList[7] = EnumCaptain.landford;
            this.captainEnemyList[8] = EnumCaptain.claus;
        }
        if (this.captainPlayer == EnumCaptain.zark)
        {
            this.captainEnemyList[0] = EnumCaptain.dlinia;
            this.captainEnemyList[1] = EnumCaptain.alpha;
            this.captainEnemyList[2] = EnumCaptain.omega;
            this.captainEnemyList[3] = EnumCaptain.claus;
            this.captainEnemyList[4] = EnumCaptain.kalya;
            this.captainEnemyList[5] = EnumCaptain.landford;
            this.captainEnemyList[6] = EnumCaptain.lethal;
            this.captainEnemyList[7] = EnumCaptain.bork;
            this.captainEnemyList[8] = EnumCaptain.zark;
        }
        if (this.captainPlayer == EnumCaptain.bork)
        {
            this.captainEnemyList[0] = EnumCaptain.claus;
            this.captainEnemyList[1] = EnumCaptain.kalya;
            this.captainEnemyList[2] = EnumCaptain.omega;
            this.captainEnemyList[3] = EnumCaptain.alpha;
            this.captainEnemyList[4] = EnumCaptain.dlinia;
            this.captainEnemyList[5] = EnumCaptain.landford;
            this.captainEnemyList[6] = EnumCaptain.zark;
            this.captainEnemyList[7] = EnumCaptain.lethal;
            this.captainEnemyList[8] = EnumCaptain.bork;
        }
        if (this.captainPlayer == EnumCaptain.lethal)
        {
            this.captainEnemyList[0] = EnumCaptain.claus;
            this.captainEnemyList[1] = EnumCaptain.alpha;
            this.captainEnemyList[2] = EnumCaptain.omega;
            this.captainEnemyList[3] = EnumCaptain.landford;
            this.captainEnemyList[4] = EnumCaptain.dlinia;
            this.captainEnemyList[5] = EnumCaptain.kalya;
            this.captainEnemyList[6] = EnumCaptain.zark;
            this.captainEnemyList[7] = EnumCaptain.bork;
            this.captainEnemyList[8] = EnumCaptain.lethal;
        }
        if (this.captainPlayer == EnumCaptain.omega)
        {
            this.captainEnemyList[0] = EnumCaptain.landford;
            this.captainEnemyList[1] = EnumCaptain.kalya;
            this.captainEnemyList[2] = EnumCaptain.claus;
            this.captainEnemyList[3] = EnumCaptain.lethal;
            this.captainEnemyList[4] = EnumCaptain.bork;
            this.captainEnemyList[5] = EnumCaptain.zark;
            this.captainEnemyList[6] = EnumCaptain.alpha;
            this.captainEnemyList[7] = EnumCaptain.dlinia;
            this.captainEnemyList[8] = EnumCaptain.omega;
        }
        if (this.captainPlayer == EnumCaptain.alpha)
        {
            this.captainEnemyList[0] = EnumCaptain.landford;
            this.captainEnemyList[1] = EnumCaptain.kalya;
            this.captainEnemyList[2] = EnumCaptain.claus;
            this.captainEnemyList[3] = EnumCaptain.bork;
            this.captainEnemyList[4] = EnumCaptain.zark;
            this.captainEnemyList[5] = EnumCaptain.lethal;
            this.captainEnemyList[6] = EnumCaptain.omega;
            this.captainEnemyList[7] = EnumCaptain.dlinia;
            this.captainEnemyList[8] = EnumCaptain.alpha;
        }
        if (this.captainPlayer == EnumCaptain.dlinia)
        {
            this.captainEnemyList[0] = EnumCaptain.landford;
            this.captainEnemyList[1] = EnumCaptain.kalya;
            this.captainEnemyList[2] = EnumCaptain.claus;
            this.captainEnemyList[3] = EnumCaptain.bork;
            this.captainEnemyList[4] = EnumCaptain.zark;
            this.captainEnemyList[5] = EnumCaptain.lethal;
            this.captainEnemyList[6] = EnumCaptain.omega;
            this.captainEnemyList[7] = EnumCaptain.alpha;
            this.captainEnemyList[8] = EnumCaptain.dlinia;
        }
        // Sets the enemy for the first opponent in the order; for a landford player that is alpha,
        // and so machineLegion.
        this.SetCaptain(this.captainEnemyList[0],false);
    }
    public virtual void SetGameStatus(EnumGameStatus gs)
    {
        print("GameStatus: " + gs);
        this.gameStatus = gs;
    }
    /// <summary>
    /// Clamps to 0..1000; for example 1200 is stored as 1000 and -5 as 0. The blue and green
    /// setters below work the same way.
    /// </summary>
    public virtual void SetCrystalRed(int i)
    {
        if (i < 0)
            i = 0;
        if (i > 1000)
            i = 1000;
        this.crystalRed = i;
    }
    public virtual void SetCrystalBlue(int i)
    {
        if (i < 0)
            i = 0;
        if (i > 1000)
            i = 1000;
        this.crystalBlue = i;
    }
    public virtual void SetCrystalGreen(int i)
    {
        if (i < 0)
            i = 0;
        if (i > 1000)
            i = 1000;
        this.crystalGreen = i;
    }
    public virtual void SetLanguage(EnumLanguage lg)
    {
        // Stored by enum member name so that GetLanguage can parse it back.
        PlayerPrefs.SetString("language",lg.ToString());
        print("Language: " + lg);
    }
    public virtual void SetIsSoundOn(bool b)
    {
        if (b)
            PlayerPrefs.SetInt("soundOn",1);
        else
            PlayerPrefs.SetInt("soundOn",0);
        print("Is Sound On: " + b);
    }
    /// <summary>
    /// Turning music on undoes both a mute set by MusicOn and a volume lowered by MusicOff, then
    /// resumes playback if stopped. Turning it off stops playback but leaves mute and volume as
    /// they are.
    /// </summary>
    public virtual void SetIsMusicOn(bool b)
    {
        if (b)
        {
            this.audio.mute = false;
            this.audio.volume = 1;
            if (!this.audio.isPlaying)
                this.audio.Play();
            PlayerPrefs.SetInt("musicOn",1);
        }
        else
        {
            if (this.audio.isPlaying)
                this.audio.Stop();
            PlayerPrefs.SetInt("musicOn",0);
        }
        print("Is Music On: " + b);
    }
    /// <summary>
    /// Coroutine that switches to track i, clamped to 0..3, so backgroundMusics needs at least i+1
    /// entries. Asking for track 0 while musicCode is already 0 does nothing, so that track keeps
    /// playing without a restart.
    /// </summary>
    public virtual IEnumerator MusicOn(int i)
    {
        if (i < 0)
            i = 0;
        if (i > 3)
            i = 3;
        if (i == 0 && this.musicCode == 0)
            yield break;
        this.audio.clip = this.backgroundMusics[i];
        // The clip and code are recorded even when music is off, so a later SetIsMusicOn(true)
        // unmutes and plays the chosen track.
        this.musicCode = i;
        if (!this.IsMusicOn())
        {
            this.audio.mute = true;
            yield break;
        }
        this.audio.Play();
        // Ten steps of +0.1 every 0.1 seconds, so about one second; after a MusicOff fade near 0
        // this brings the volume back to about 1.
        for (int counter = 0; counter <= 9; counter++)
        {
            this.audio.volume += 0.1f;
            yield return new WaitForSeconds(0.1f);
        }
        yield break;
    }
    /// <summary>
    /// Coroutine that lowers the volume in ten steps of 0.1 over about one second; it neither stops
    /// playback nor changes the clip, so a following MusicOn or SetIsMusicOn(true) restores the
    /// volume.
    /// </summary>
    public virtual IEnumerator MusicOff()
    {
        for (int counter = 0; counter <= 9; counter++)
        {
            this.audio.volume -= 0.1f;
            yield return new WaitForSeconds(0.1f);
        }
        yield break;
    }
    public virtual void SetIsSkirmish(bool b)
    {
        this.isSkirmish = b;
    }
    public virtual void SetIsWinner(bool b)
    {
        this.isWinner = b;
    }
    /// <summary>
    /// Resets only the stage and crystals; captains, factions, the enemy list and the skirmish and
    /// winner flags keep their values. Zero is already within the crystal setters' range, so
    /// writing the fields directly gives the same result as calling them.
    /// </summary>
    public virtual void SystemRestart()
    {
        this.SetStage(0);
        this.crystalRed = 0;
        this.crystalBlue = 0;
        this.crystalGreen = 0;
    }
    public virtual void SetStage(int i)
    {
        // Clamps to 0..8, the index range of the nine-entry enemy list; for example 10 becomes 8.
        if (i < 0)
            i = 0;
        if (i > 8)
            i = 8;
        this.stage = i;
    }
}
