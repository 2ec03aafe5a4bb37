/*
 * Runs one shooting level from start to result. Start clears the static kill counters, shows HUD
 * parts for the chosen weapon and level, activates player spawn points and loads the timer.
 * inst_panel_off later turns on the gameplay UI and the enemy spawners. Each Update copies
 * EnemiesCount and FPSPlayer.playerhealth into the HUD, counts the timer down and starts
 * LevelSuccess or LevelFailed, which set time scale to 0 and open a dialog. Button handlers then
 * resume, revive or load another scene, and the statics lifeend, watchvideo and lifeadd carry the
 * result state between these steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DarkTonic.MasterAudio;
using MoreMountains.Tools;
using MoreMountains.CorgiEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class CustomContoller : MonoBehaviour
{
    public GameObject totalEnemies, EnemiesKilled;
    public GameObject minimap;
    public GameObject headShot, HeadshotEneTotal, HeadShotEneKilled;
    public GameObject timebg, time;
    public GameObject arrow1, arrow2, arrow3, arrow4;
    public bool isFinishedLevel;
    public Text timeText;
    /// <summary>
    /// Minutes and leftover seconds of timer, recomputed by Timer() every frame and then
    /// zero-padded into minsString and secString.
    /// </summary>
    int min;
    int sec;
    private string minsString;
    private string secString;

    //ALL MISSIONS COMMON 
    public Text missionText;
    public Image mScoreImage, mKillImage, mEscapedImage;

    //ALL MISSIONS COMMON
    [Space(20)]
    public Image winDialog;
    public Image loseDialog;
    public Image pauseDialog;

    [Space(20)]
    public Text Bullets;
    public Image helpImage;

    //ALL MISSIONS COMMON
    [Space(20)]
    public GameObject dummyTargetParent;
    public GameObject SpawnerParent;
    public GameObject EnemyEscapeEffect;

    //Different missions Stuff
    public GameObject TimeAttackMissionEnemies;
    public GameObject FreeModeSpawners;


    //ALL MISSIONS COMMON
    static float healthbarValue;

    [Space(20)]
    public GameObject progressbarFront;
    public GameObject healthbar;

    [Space(20)]
    public GameObject[] tutorialImage;
    public GameObject cameraMain, transparent, shootButton, bulletText, tutorialPlay, tutorialSkip, dialog, pauseButton;
    public GameObject timerText, HeadShotMsg;
    Vector3 cameraMainInitialPos, cameraMainFinalPos;

    public AudioSource announcement;
    public AudioSource holdBreath;
    public AudioSource siran;

    //Differenet MissionsBooleans and variables
    int tutorialBullets;
    /// <summary>
    /// Countdown in seconds of scaled time. Start overwrites the 900 with TotalSeconds and, on
    /// timed levels, with the level's Time.
    /// </summary>
    float timer = 900f;
    /// <summary>
    /// Whole seconds left, truncated from timer. On timed levels Update keeps counting down while
    /// this is above 0 and calls TimeOver once it reaches 0.
    /// </summary>
    public int TotalSeconds = 70;
    bool isMission3, isMission4, isMission5;
    bool isStartFill, filled;
    /// <summary>
    /// Guards the level-complete rewards so they are granted once per level.
    /// </summary>
    static bool lifeadd;
    [HideInInspector]
    public int escape, died;
    bool winCheck = false;
    bool loseCheck = false;

    public GameObject[] spawnPointsPlayer;
    public GameObject[] EnemiesSpawn;
    public GameObject[] DoorsCollider;

    public static float healthIncrease;
    public GameObject rewardcoins;

    public GameObject left;
    public GameObject right;
    public GameObject zoombtn;
    public GameObject instruction_paneloff;
    public GameObject gamebuttonsON;
    public GameObject minimapCanvas;
    public GameObject trafficCars;
    public GameObject gotitbtnoff;

    public GameObject successdialogEnemyTotal;
    public GameObject successdialogEnemyKilled;
    public GameObject FaileddialogEnemyTotal;
    public GameObject FaileddialogEnemyKilled;
    public static bool revive = false;
    public static bool watchvideo = false;
    /// <summary>
    /// Arms the health-based failure. Update clears it when it starts LevelFailed, so the coroutine
    /// is not started again every frame. Start and watchvideosuccess set it back to true.
    /// </summary>
    public static bool lifeend = true;
    /// <summary>
    /// Player health converted into bar fill by Update; a value of 0 or less is what counts as
    /// death.
    /// </summary>
    public static float healthsecond;
    private void Awake()
    {
        SoundManager.Instance.stopMusic();
        // The dialogs leave time scale at 0, and Replay reloads this scene without restoring it,
        // so it is set back to 1 here.
        Time.timeScale = 1;
        // An object named MainMusic that is still present from an earlier scene is destroyed, so
        // its music does not continue into the level.
        if (GameObject.Find("MainMusic"))
        {
            Destroy(GameObject.Find("MainMusic"));
        }
    }
    // Use this for initialization
    void Start()
    {
        minimap.SetActive(true);
        // Weapon counter 2 hides the left, right and zoom buttons; every other value shows them.
        if (SelectionScene.WeaponCounter == 2)
        {
            left.SetActive(false);
            right.SetActive(false);
            zoombtn.SetActive(false);
        }
        else
        {
            left.SetActive(true);
            right.SetActive(true);
            zoombtn.SetActive(true);
        }


        // These flags are static and keep their values across scene loads. Resetting them here
        // arms the health failure again and reopens the once-per-level reward.
        watchvideo = false;
        lifeend = true;
        lifeadd = false;
        // The kill counters are static, so they must be cleared for each new level.
        EnemiesCount.EnemiesCounter = 0;
        EnemiesCount.headShotCounter = 0;
        // The total is written with a leading slash, e.g. '/10', while Update writes the bare
        // killed count into a separate text.
        totalEnemies.GetComponent<Text>().text = "/" + LevelManager.Instance.currentLevel.NumOfEnemies.ToString();
        if (LevelManager.Instance.currentLevel.isHeadShootEnable)
        {
            headShot.SetActive(true);
            HeadshotEneTotal.GetComponent<Text>().text = "/" + LevelManager.Instance.currentLevel.HeadShoot.ToString();
        }
        // The 70-second default from TotalSeconds stands unless the level is timed, in which case
        // the block below replaces it.
        timer = TotalSeconds;
        healthbarValue = 1;

        // Player spawn points follow the level number. Levels 0 to 9 use the point with the same
        // index, and levels 10 and 11 reuse points 0 and 1. From level 12 the checks use >=, so
        // they add up: level 14 turns on points 2, 3 and 4 together, and level 19 or higher turns
        // on points 2 through 9. spawnPointsPlayer needs at least ten entries.
        if (LevelManager.Instance.levelNumber == 0)
        {
            spawnPointsPlayer[0].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 1)
        {
            spawnPointsPlayer[1].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 2)
        {
            spawnPointsPlayer[2].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 3)
        {
            spawnPointsPlayer[3].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 4)
        {
            spawnPointsPlayer[4].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 5)
        {
            spawnPointsPlayer[5].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 6)
        {
            spawnPointsPlayer[6].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 7)
        {
            spawnPointsPlayer[7].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 8)
        {
            spawnPointsPlayer[8].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 9)
        {
            spawnPointsPlayer[9].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 10)
        {
            spawnPointsPlayer[0].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber == 11)
        {
            spawnPointsPlayer[1].SetActive(true);
        }

        if (LevelManager.Instance.levelNumber >= 12)
        {
            spawnPointsPlayer[2].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 13)
        {
            spawnPointsPlayer[3].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 14)
        {
            spawnPointsPlayer[4].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 15)
        {
            spawnPointsPlayer[5].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 16)
        {
            spawnPointsPlayer[6].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 17)
        {
            spawnPointsPlayer[7].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 18)
        {
            spawnPointsPlayer[8].SetActive(true);
        }
        if (LevelManager.Instance.levelNumber >= 19)
        {
            spawnPointsPlayer[9].SetActive(true);
        }


        #region timer
        if (LevelManager.Instance.currentLevel.isEnableTime)
        {
            timebg.SetActive(true);
            print("Time On");
            // Timed levels take their length from the level data and subtract one frame here. With
            // Time 90 and a frame of 0.02 s, timer becomes 89.98 and TotalSeconds becomes 89.
            timer = LevelManager.Instance.currentLevel.Time;
            if (!isFinishedLevel)
            {
                timer -= Time.deltaTime;
                TotalSeconds = (int)timer;
            }
        }
        #endregion
    }

    // Update is called once per frame
    void Update()
    {
        // Timer() formats timer before this frame's countdown below, so the displayed clock trails
        // the countdown by one frame.
        Timer();
        #region EnemiesCounter
        if (LevelManager.Instance.currentLevel.isHeadShootEnable)
        {
            HeadShotEneKilled.GetComponent<Text>().text = EnemiesCount.headShotCounter.ToString();
        }
        EnemiesKilled.GetComponent<Text>().text = EnemiesCount.EnemiesCounter.ToString();
        #endregion
        #region CommonStaff
        //ALL COMMON FOR MISSIONS----------

        // to get health value health

        healthbarValue = FPSPlayer.playerhealth;

        #region HealthUI

        // Only health above 100 fills the bar: 200 gives 1 (full), 150 gives 0.5, and 100 gives 0,
        // which the failure check below treats as death.
        healthsecond = (healthbarValue - 100) / 100;
        print(healthsecond);
        healthbar.GetComponent<Image>().fillAmount = healthsecond;
        #endregion
        #endregion
        #region TimerEnable
        // Because TotalSeconds is truncated, the countdown ends as soon as timer drops below 1:
        // 0.7 becomes 0, and from the next frame TimeOver runs instead.
        if (LevelManager.Instance.currentLevel.isEnableTime)
        {
            if (TotalSeconds > 0)
            {
                timer -= Time.deltaTime;
                TotalSeconds = (int)timer;
            }
            else
            {
                TimeOver();
            }
        }
        #endregion
        #region EnemiesNumberZero
        // winCheck and loseCheck start the outcome coroutine once; a revive clears loseCheck.
        if (LevelManager.Instance.currentLevel.NumOfEnemies == EnemiesCount.EnemiesCounter && !winCheck && !loseCheck)
        {
            // On head-shot levels, killing every enemy is not enough. With HeadShoot 3 and 2 head
            // shots the result is LevelFailed; with 3 or more it is LevelSuccess. The outer check
            // needs the kill count to equal NumOfEnemies exactly.
            if (LevelManager.Instance.currentLevel.isHeadShootEnable)
            {
                print("head shot enable " + LevelManager.Instance.currentLevel.HeadShoot);
                if (EnemiesCount.headShotCounter >= LevelManager.Instance.currentLevel.HeadShoot)
                {
                    winCheck = true;
                    StartCoroutine("LevelSuccess");
                }
                else
                {
                    loseCheck = true;
                    StartCoroutine("LevelFailed");
                }
            }
            else
            {
                winCheck = true;
                StartCoroutine("LevelSuccess");
            }
        }
        #endregion

        #region PlayerHealthZero
        // Clearing lifeend stops LevelFailed from being started again on every frame while health
        // stays at or below 100. If health is still that low when watchvideosuccess re-arms
        // lifeend, this fires again on the next frame.
        if (healthsecond <= 0 && lifeend == true)
        {
            StartCoroutine("LevelFailed");
            lifeend = false;
            watchvideo = true;
        }
        #endregion
    }

    #region Timer
    /// <summary>
    /// Formats timer as 'MM : SS'. For example, 75.4 gives min 1 and sec 15, shown as '01 : 15',
    /// and 5 gives '00 : 05'. Once timer is 0 or less, the text keeps its last value and
    /// isFinishedLevel is set, which only Start reads.
    /// </summary>
    void Timer()
    {
        if (timer > 0)
        {
            min = (int)timer / 60;
            sec = (int)timer % 60;

            minsString = "" + min;
            secString = "" + sec;

            if (sec < 10)
            {
                secString = "0" + secString;
            }
            if (min < 10)
            {
                minsString = "0" + minsString;
            }


            time.GetComponent<Text>().text = minsString + " : " + secString;
        }
        else
        {

            isFinishedLevel = true;
        }
    }
    #endregion


    #region to back Selection
    public void moveToSelection()
    {
        // Time scale is restored before loading because a result or pause dialog leaves it at 0,
        // and the value carries into the next scene. This method and moveToHome both load build
        // index 1.
        Time.timeScale = 1f;
        Application.LoadLevel(1);
    }

    #endregion

    #region replay
    /// <summary>
    /// Reloads the current scene. After a win, the saved currentLevel is first lowered by one, e.g.
    /// from 5 to 4.
    /// </summary>
    public void replay(bool isWin)
    {
        Time.timeScale = 1f;
        if (isWin)
        {
            PlayerPrefs.SetInt("currentLevel", (PlayerPrefs.GetInt("currentLevel") - 1));
        }
        Application.LoadLevel(Application.loadedLevel);
    }
    #endregion

    #region home
    public void moveToHome()
    {
        Time.timeScale = 1f;
        Application.LoadLevel(1);
    }
    #endregion

    #region nextlevel
    public void moveToNextLevel()
    {
        Time.timeScale = 1f;
        int level = PlayerPrefs.GetInt("currentLevel");


        // Saved levels 10, 20 and 30 lead to MissionSelection; any other value goes to
        // SelectionScene.
        if (level == 10 || level == 20 || level == 30)
        {
            Application.LoadLevel("MissionSelection");
        }
        else
        {
            Application.LoadLevel("SelectionScene");
        }
    }
    #endregion

    #region timeover

    //Timeover dialog
    public void TimeOver()
    {
        if (GameManager.Instance.isMusic)
        {
            SoundManager.Instance.playMusic();
        }
        minimap.SetActive(false);
        // Setting time scale to 0 freezes gameplay and the countdown while the lose dialog is
        // open. Update still runs, so TimeOver is called again on later frames while TotalSeconds
        // stays at 0.
        Time.timeScale = 0.0f;
        loseDialog.gameObject.SetActive(true);
    }
    #endregion

    #region level status

    //Successs dialog
    IEnumerator LevelSuccess()
    {
        minimap.SetActive(false);
        successdialogEnemyTotal.GetComponent<Text>().text = LevelManager.Instance.currentLevel.NumOfEnemies.ToString();
        successdialogEnemyKilled.GetComponent<Text>().text = EnemiesCount.EnemiesCounter.ToString();
        ////Setting Bonus 50 coin per level
        if (lifeadd != true)
        {
            // Grants one life and a fixed 50 coins through GameManager. The level's own
            // CoinsOnComplete goes to the 'levelbonus' key further down instead.
            GameManager.Instance.giveLife(1);
            lifeadd = true;
            GameManager.Instance.SetCoin(50,true);
        }
        if (GameManager.Instance.isMusic)
        {
            SoundManager.Instance.playMusic();
        }
        // WaitForSeconds counts scaled time, and time scale is still 1 here, so play continues for
        // 1.6 s before the freeze and the win dialog.
        yield return new WaitForSeconds(1.6f);
        rewardcoins.GetComponent<Text>().text = LevelManager.Instance.currentLevel.CoinsOnComplete.ToString();
        Time.timeScale = 0.0f;
        winDialog.gameObject.SetActive(true);
        // levelbonus accumulates across levels: a stored 100 plus CoinsOnComplete 40 is saved as
        // 140.
        PlayerPrefs.SetInt("levelbonus", PlayerPrefs.GetInt("levelbonus")+ LevelManager.Instance.currentLevel.CoinsOnComplete);
        int levelunlocknumber = GameManager.Instance.currentLevel;
        print("Next Unlock Level " + (levelunlocknumber + 2));
        // Unlocks the level two above GameManager's currentLevel, so currentLevel 3 clears
        // 'Level5Locked'. The check below writes the same key again when currentLevel + 1 is under
        // TotalLevels, e.g. 18 + 1 < 20.
        PlayerPreFX.SetBool("Level" + (levelunlocknumber + 2) + "Locked", false);

        if ((GameManager.Instance.currentLevel + 1) < GameManager.Instance.TotalLevels)
        {
            PlayerPreFX.SetBool("Level" + (GameManager.Instance.currentLevel + 2) + "Locked", false);
        }
    }
    //Fail dialog
    IEnumerator LevelFailed()
    {
        if (GameManager.Instance.isMusic)
        {
            SoundManager.Instance.playMusic();
        }
        minimap.SetActive(false);
        FaileddialogEnemyTotal.GetComponent<Text>().text = LevelManager.Instance.currentLevel.NumOfEnemies.ToString();
        FaileddialogEnemyKilled.GetComponent<Text>().text = EnemiesCount.EnemiesCounter.ToString();
        // The tiny wait moves the freeze to a later frame, after the failed dialog's counts have
        // been written.
        yield return new WaitForSeconds(0.001f);
        Time.timeScale = 0.0f;
        loseDialog.gameObject.SetActive(true);
        
    
    }
    #endregion

    #region Pause
    //Pause game 
    public void PauseGame()
    {
        minimap.SetActive(false);
        // Menu music plays while any dialog is open, and ResumeGame stops it again, matching
        // Awake, which stops it for gameplay.
        if (GameManager.Instance.isMusic)
        {
            SoundManager.Instance.playMusic();
        }
        Time.timeScale = 0.0f;
        pauseDialog.gameObject.SetActive(true);
    }
    public void ResumeGame()
    {
        minimap.SetActive(true);
        SoundManager.Instance.stopMusic();
         Time.timeScale = 1.0f;
        pauseDialog.gameObject.SetActive(false);
    }

    public void Replay()
    {
        // Unlike replay, this does not restore time scale; Awake in the reloaded scene sets it
        // back to 1.
        SoundManager.Instance.stopMusic();
        Application.LoadLevel(Application.loadedLevel);
    }
    public void NextLevel()
    {
        // NextLevel and Home load scenes by name without changing time scale.
        Application.LoadLevel("LevelSelection");
    }
    public void Home()
    {
        Application.LoadLevel("MainMenu");
    }
    #endregion

    #region Revive with video
    public void ReviveVideo()
    {
        // Only records Life as the reward type on GameManager; no video is started in this method.
        GameManager.Instance.rewardvideoType = GameManager.RewardvideoType.Life;
    }

    /// <summary>
    /// Resumes play and re-arms the health check with lifeend and the head-shot check with loseCheck.
    /// </summary>
    public void watchvideosuccess()
    {
        // Health is not changed here, so once lifeend is true again, the health check in Update
        // decides whether play continues.
        Time.timeScale = 1.0f;
        loseDialog.gameObject.SetActive(false);
        watchvideo = true;
        print("reveive 2 " + FPSPlayer.playerhealth);
        lifeend = true;
        loseCheck = false;
    }
    #endregion

    #region instruction off panel
    /// <summary>
    /// Closes the instructions, shows the gameplay UI, minimap and traffic, then activates enemy
    /// spawners for the level. Levels 0 to 6 use indices from 0 upward (3, 4, 5, 5, 6, 6 and 7
    /// spawners). Levels 7 to 11 start at index 4, and levels 12 and above use indices 6 to 17, so
    /// EnemiesSpawn needs at least 18 entries.
    /// </summary>
    public void inst_panel_off()
    {
        gotitbtnoff.SetActive(false);
        instruction_paneloff.SetActive(false);
        gamebuttonsON.SetActive(true);
        minimapCanvas.SetActive(true);
        trafficCars.SetActive(true);
        
        // level1 for
        if (LevelManager.Instance.levelNumber == 0)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
        }
        // level2 for
        if (LevelManager.Instance.levelNumber == 1)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
            EnemiesSpawn[3].SetActive(true);
        }
        //level3 for
        if (LevelManager.Instance.levelNumber == 2)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
            EnemiesSpawn[3].SetActive(true);
            EnemiesSpawn[4].SetActive(true);
        }
        // level4 for
        if (LevelManager.Instance.levelNumber == 3)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
            EnemiesSpawn[3].SetActive(true);
            EnemiesSpawn[4].SetActive(true);
        }
        // level5 for
        if (LevelManager.Instance.levelNumber == 4)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
            EnemiesSpawn[3].SetActive(true);
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
        }
        // level6 for
        if (LevelManager.Instance.levelNumber == 5)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
            EnemiesSpawn[3].SetActive(true);
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
        }
        //level7 for
        if (LevelManager.Instance.levelNumber == 6)
        {
            EnemiesSpawn[0].SetActive(true);
            EnemiesSpawn[1].SetActive(true);
            EnemiesSpawn[2].SetActive(true);
            EnemiesSpawn[3].SetActive(true);
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
            EnemiesSpawn[6].SetActive(true);
        }
        //level8 for
        if (LevelManager.Instance.levelNumber == 7)
        {
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
            EnemiesSpawn[6].SetActive(true);
            EnemiesSpawn[7].SetActive(true);
            EnemiesSpawn[8].SetActive(true);
            EnemiesSpawn[9].SetActive(true);
            EnemiesSpawn[10].SetActive(true);
        }
        // level9 for
        if (LevelManager.Instance.levelNumber == 8)
        {
            // Level 8 uses spawners 4 to 10 plus 12, leaving 11 off; level 9 uses 4 to 11.
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
            EnemiesSpawn[6].SetActive(true);
            EnemiesSpawn[7].SetActive(true);
            EnemiesSpawn[8].SetActive(true);
            EnemiesSpawn[9].SetActive(true);
            EnemiesSpawn[10].SetActive(true);
            EnemiesSpawn[12].SetActive(true);
        }
        //level10 for
        if (LevelManager.Instance.levelNumber == 9)
        {
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
            EnemiesSpawn[6].SetActive(true);
            EnemiesSpawn[7].SetActive(true);
            EnemiesSpawn[8].SetActive(true);
            EnemiesSpawn[9].SetActive(true);
            EnemiesSpawn[10].SetActive(true);
            EnemiesSpawn[11].SetActive(true);
        }
        //level11 for
        if (LevelManager.Instance.levelNumber == 10)
        {
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
            EnemiesSpawn[6].SetActive(true);
            EnemiesSpawn[7].SetActive(true);
            EnemiesSpawn[8].SetActive(true);
            EnemiesSpawn[9].SetActive(true);
            EnemiesSpawn[10].SetActive(true);
            EnemiesSpawn[11].SetActive(true);
            EnemiesSpawn[12].SetActive(true);
            EnemiesSpawn[13].SetActive(true);
        }
        //level12 for
        if (LevelManager.Instance.levelNumber == 11)
        {
            EnemiesSpawn[4].SetActive(true);
            EnemiesSpawn[5].SetActive(true);
            EnemiesSpawn[6].SetActive(true);
            EnemiesSpawn[7].SetActive(true);
            EnemiesSpawn[8].SetActive(true);
            EnemiesSpawn[9].SetActive(true);
            EnemiesSpawn[10].SetActive(true);
            EnemiesSpawn[11].SetActive(true);
            EnemiesSpawn[12].SetActive(true);
            EnemiesSpawn[13].SetActive(true);
        }
        //level13 for
        if (LevelManager.Instance.levelNumber >= 12)
        {
            EnemiesSpawn[6].SetActive(true);
            EnemiesSpawn[7].SetActive(true);
            EnemiesSpawn[8].SetActive(true);
            EnemiesSpawn[9].SetActive(true);
            EnemiesSpawn[10].SetActive(true);
            EnemiesSpawn[11].SetActive(true);
            EnemiesSpawn[12].SetActive(true);
            EnemiesSpawn[13].SetActive(true);
            EnemiesSpawn[14].SetActive(true);
            EnemiesSpawn[15].SetActive(true);
            EnemiesSpawn[16].SetActive(true);
            EnemiesSpawn[17].SetActive(true);
        }
        
        
    }
    #endregion
}
