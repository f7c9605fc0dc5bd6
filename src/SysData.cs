using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SysData : MonoBehaviour
{
    private bool isWinner;
    private EnumCaptain[] captainEnemyList;
    private int crystalRed;
    private int crystalBlue;
    private int crystalGreen;
    private bool isSkirmish;
    private int medals;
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
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
        this.gameStatus = EnumGameStatus.loading;
        if (!PlayerPrefs.HasKey("soundOn"))
            this.SetIsSoundOn(true);
        if (!PlayerPrefs.HasKey("musicOn"))
            this.SetIsMusicOn(true);
        if (!PlayerPrefs.HasKey("language"))
            this.SetLanguage(EnumLanguage.englishUS);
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
        language=new EnumLanguage();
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
        try
        {
            return PlayerPrefs.GetInt("musicOn") == System.Convert.ToInt32(1);
        }
        catch (Exception exception)
        {
            UnityEngine.MonoBehaviour.print(exception);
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
            return PlayerPrefs.GetInt("soundOn") == System.Convert.ToInt32(1);
        }
        catch (Exception exception)
        {
            UnityEngine.MonoBehaviour.print(exception);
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
    public virtual IEnumerator LoadLevel(string level)
    {
        ((FadeInOut)this.GetComponent(typeof(FadeInOut))).FadeOut();
        if (level == "MenuScreen" && System.Convert.ToInt32(this.musicCode) != 0)
            this.StartCoroutine_Auto(this.MusicOff());
        if (level == "SelectCaptain")
        {
            level = "MenuScreen";
            this.SetGameStatus(EnumGameStatus.menuScreen);
            if (System.Convert.ToInt32(this.musicCode) != 0)
                this.StartCoroutine_Auto(this.MusicOff());
        }
        if (level == "StartLogo")
        {
            if (!this.IsSkirmish() && this.GetStage() > 0)
                this.SaveGame(true);
            if (System.Convert.ToInt32(this.musicCode) != 0)
                this.StartCoroutine_Auto(this.MusicOff());
        }
        if (level == "Battlefield")
            this.StartCoroutine_Auto(this.MusicOff());
        yield return new WaitForSeconds(System.Convert.ToSingle(2));
        Application.LoadLevel(System.Convert.ToString(level));
        yield break;
    }
    public virtual void RandomEnemy()
    {
        int enemyIndex=new int();
        enemyIndex = UnityEngine.Random.Range(0,9);
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Enemy: ",enemyIndex.ToString()));
        int choice = enemyIndex;
        if (choice == 0)
            this.SetCaptain(EnumCaptain.landford,false);
        else
            if (choice == 1)
                this.SetCaptain(EnumCaptain.kalya,false);
            else
                if (choice == 2)
                    this.SetCaptain(EnumCaptain.claus,false);
                else
                    if (choice == 3)
                        this.SetCaptain(EnumCaptain.lethal,false);
                    else
                        if (choice == 4)
                            this.SetCaptain(EnumCaptain.bork,false);
                        else
                            if (choice == 5)
                                this.SetCaptain(EnumCaptain.zark,false);
                            else
                                if (choice == 6)
                                    this.SetCaptain(EnumCaptain.omega,false);
                                else
                                    if (choice == 7)
                                        this.SetCaptain(EnumCaptain.alpha,false);
                                    else
                                        this.SetCaptain(EnumCaptain.dlinia,false);
    }
    public virtual void SaveGame(bool b)
    {
        if (b)
        {
            PlayerPrefs.SetInt("saveLevel",this.stage);
            PlayerPrefs.SetString("saveCaptain",System.Convert.ToString(this.captainPlayer));
            UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Saved Game: Captain ",System.Convert.ToString(this.captainPlayer)),
                        " Stage: "),
                    this.stage.ToString()));
        }
        else
        {
            PlayerPrefs.SetInt("saveLevel",0);
            PlayerPrefs.SetString("saveCaptain",string.Empty);
            UnityEngine.MonoBehaviour.print("Saved Game: CLEAN");
        }
    }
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
            UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Player Faction: ",System.Convert.ToString(this.factionPlayer)),
                        "Player Captain: "),
                    System.Convert.ToString(this.captainPlayer)));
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
            UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Enemy Faction: ",System.Convert.ToString(this.factionEnemy)),
                        "Enemy Captain: "),
                    System.Convert.ToString(this.captainEnemy)));
        }
    }
    public virtual void SetCaptainEnemyList()
    {
        this.captainEnemyList = ((EnumCaptain[])new UnityScript.Lang.Array(9).ToBuiltin(typeof(EnumCaptain)));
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
        this.SetCaptain(this.captainEnemyList[0],false);
    }
    public virtual void SetGameStatus(EnumGameStatus gs)
    {
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("GameStatus: ",System.Convert.ToString(gs)));
        this.gameStatus = gs;
    }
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
        PlayerPrefs.SetString("language",System.Convert.ToString(lg));
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Language: ",System.Convert.ToString(lg)));
    }
    public virtual void SetIsSoundOn(bool b)
    {
        if (b)
            PlayerPrefs.SetInt("soundOn",1);
        else
            PlayerPrefs.SetInt("soundOn",0);
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Is Sound On: ",(object)b));
    }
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
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Is Music On: ",(object)b));
    }
    public virtual IEnumerator MusicOn(int i)
    {
        if (i < 0)
            i = 0;
        if (i > 3)
            i = 3;
        if (i == 0 && System.Convert.ToInt32(this.musicCode) == 0)
            yield break;
        this.audio.clip = this.backgroundMusics[i];
        this.musicCode = i;
        if (!this.IsMusicOn())
        {
            this.audio.mute = true;
            yield break;
        }
        this.audio.Play();
        {
            int counter = 0;
            while (counter <= 9)
            {
                this.audio.volume = (this.audio.volume + 0.1f);
                yield return new WaitForSeconds(System.Convert.ToSingle(0.1f));
                counter += 1;
            }
        }
        yield break;
    }
    public virtual IEnumerator MusicOff()
    {
        {
            int counter = 0;
            while (counter <= 9)
            {
                this.audio.volume = (this.audio.volume - 0.1f);
                yield return new WaitForSeconds(0.1f);
                counter += 1;
            }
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
    public virtual void SystemRestart()
    {
        this.SetStage(0);
        this.crystalRed = 0;
        this.crystalBlue = 0;
        this.crystalGreen = 0;
    }
    public virtual void SetStage(int i)
    {
        if (i < 0)
            i = 0;
        if (i > 8)
            i = 8;
        this.stage = i;
    }
    public virtual void Main()
    {
    }
}
