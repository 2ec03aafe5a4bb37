/*
 * Plays levels 1 to 3 and checks the HUD, the clock, the win and loss rules, pause, revive and
 * scene changes. Each test starts from the GameTest constructor's fresh state, selects a level and
 * loads GamePlay. It then sends kills, head shots, health changes and waits. Results are read from
 * screen lines, shown objects, UI text, PlayerPrefs, Time.timeScale and Application.loadedLevel.
 */
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    // Level 1 is plain, level 2 needs 2 head shots of 4 kills, level 3 has 75 seconds for 5 kills.
    void Enter(int level)
    {
        // Selection comes before the load so that the load starts the chosen level;
        // WeaponTwoHidesTheAimControls splits these two steps to set the weapon in between.
        Do("levelseSelected " + level, "load GamePlay");
    }

    [Fact]
    public void StartingALevelSetsUpItsHud()
    {
        // For level 2 the HUD shows "/4" kills and "/2" head shots; the clock background stays
        // hidden even though the time text is filled in.
        var screen = Do("levelseSelected 2", "load GamePlay");
        Assert.Contains("sound stopped: MainMusic", screen);
        Assert.Contains("MainMusic: gone", screen);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("/4", TextOf("totalEnemies"));
        Assert.True(Shown("headShot"));
        Assert.Equal("/2", TextOf("HeadshotEneTotal"));
        Assert.True(Shown("spawnPointsPlayer1"));
        Assert.False(Shown("spawnPointsPlayer0"));
        Assert.True(Shown("zoombtn"));
        Assert.False(Shown("timebg"));
        Assert.Equal("01 : 10", TextOf("time"));
    }

    [Fact]
    public void WeaponTwoHidesTheAimControls()
    {
        Do("levelseSelected 1");
        SelectionScene.WeaponCounter = 2;
        Do("load GamePlay");
        Assert.False(Shown("left"));
        Assert.False(Shown("zoombtn"));
    }

    [Fact]
    public void HudCountsKillsAndShowsHealth()
    {
        Enter(2);
        Do("kill", "headshot", "health 150");
        Assert.Equal("2", TextOf("EnemiesKilled"));
        Assert.Equal("1", TextOf("HeadShotEneKilled"));
        Assert.Equal(0.5f, Obj("healthbar").GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void ClockCountsDownAsPaddedMinutesAndSeconds()
    {
        Enter(3);
        Assert.True(Shown("timebg"));
        // The clock starts at 74 seconds, shown as "01 : 14"; after 65 more seconds, 74 − 65 = 9
        // shows as "00 : 09", with both fields padded to two digits.
        Assert.Equal("01 : 14", TextOf("time"));
        Do("wait 65");
        Assert.Equal("00 : 09", TextOf("time"));
    }

    [Fact]
    public void TimeOverLosesTheLevel()
    {
        Enter(3);
        // The limit falls between 73.5 and 74.5 seconds of waiting: the dialog is still hidden
        // after this wait and shown one second later.
        Do("wait 73.5");
        Assert.False(Shown("loseDialog"));
        Do("wait 1");
        Assert.True(Shown("loseDialog"));
        Assert.False(Shown("minimap"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void WinningRewardsOnceAndUnlocksTheNextLevel()
    {
        Do("pref Level2Locked 1");
        Enter(1);
        // Three kills end level 1; coins and lives are paid at once, while the win dialog and its
        // 100-coin bonus appear only within the next 1.7 seconds.
        Do("kill", "kill", "kill");
        Assert.Equal(50, Pref("Coins"));
        Assert.Equal(1, Pref("Lives"));
        Assert.False(Shown("winDialog"));
        Do("wait 1.7");
        Assert.True(Shown("winDialog"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("100", TextOf("rewardcoins"));
        Assert.Equal(100, Pref("levelbonus"));
        Assert.Equal(0, Pref("Level2Locked"));
        // Time running again after the win starts no second win.
        Do("wait 3", "ResumeGame", "wait 0.1");
        Assert.Equal(50, Pref("Coins"));
        Assert.Equal(1, Pref("Lives"));
        Assert.Equal(100, Pref("levelbonus"));
    }

    [Fact]
    public void HeadShotLevelsNeedEnoughHeadShots()
    {
        Enter(2);
        // One head shot among four kills misses the two that level 2 requires, so the level is
        // lost and no coins are paid.
        Do("headshot", "kill", "kill", "kill", "wait 2");
        Assert.True(Shown("loseDialog"));
        Assert.False(Shown("winDialog"));
        Assert.Equal(0, Pref("Coins"));

        Do("replay false");
        Assert.Equal("0", TextOf("HeadShotEneKilled"));
        Do("headshot", "headshot", "kill", "kill", "wait 2");
        Assert.True(Shown("winDialog"));
    }

    [Fact]
    public void LosingAllHealthLosesTheLevel()
    {
        Enter(1);
        Do("health 100", "wait 0.1");
        Assert.True(Shown("loseDialog"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("0", TextOf("FaileddialogEnemyKilled"));
    }

    [Fact]
    public void HealthLossFiresOnceUntilARevive()
    {
        Enter(1);
        Do("health 50", "wait 0.1", "PauseGame", "ResumeGame", "wait 0.1");
        Assert.True(Shown("minimap"));
        Do("ReviveVideo");
        Assert.Equal(GameManager.RewardvideoType.Life, GameManager.Instance.rewardvideoType);
        // A successful Life reward video closes the lose dialog and restarts time, but the next
        // frame raises the dialog again and hides the minimap.
        Do("watchvideosuccess");
        Assert.False(Shown("loseDialog"));
        Assert.Equal(1f, Time.timeScale);
        Do("wait 0.1");
        Assert.True(Shown("loseDialog"));
        Assert.False(Shown("minimap"));
    }

    [Fact]
    public void PauseFreezesAndResumeGoesOn()
    {
        Enter(1);
        Do("PauseGame");
        Assert.True(Shown("pauseDialog"));
        Assert.Equal(0f, Time.timeScale);
        Do("ResumeGame");
        Assert.False(Shown("pauseDialog"));
        Assert.True(Shown("minimap"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void LeavingALevelLoadsTheRightScene()
    {
        Enter(1);
        Do("PauseGame", "moveToSelection");
        // The scene numbers asserted below are 1 for selection, home and next level from the pause
        // path, 2 for replay, 4 for NextLevel and 0 for Home.
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
        Do("load GamePlay", "moveToHome");
        Assert.Equal(1, Application.loadedLevel);
        // A replay with true moves the saved currentLevel from 2 down to 1; a replay with false
        // leaves it at 1.
        Do("pref currentLevel 2", "load GamePlay", "replay true");
        Assert.Equal(1, Pref("currentLevel"));
        Assert.Equal(2, Application.loadedLevel);
        Do("replay false");
        Assert.Equal(1, Pref("currentLevel"));
        Do("moveToNextLevel");
        Assert.Equal(1, Application.loadedLevel);
        Do("load GamePlay", "Replay");
        Assert.Equal(2, Application.loadedLevel);
        Do("NextLevel");
        Assert.Equal(4, Application.loadedLevel);
        Do("load GamePlay", "Home");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void EveryTenthLevelReturnsToMissionSelection()
    {
        Enter(1);
        // With currentLevel 10, the next-level button loads scene 3 instead of the scene 1 seen in
        // the previous test.
        Do("pref currentLevel 10", "moveToNextLevel");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void ClosingTheInstructionsStartsTheLevel()
    {
        Enter(2);
        Do("inst_panel_off");
        Assert.False(Shown("instruction_paneloff"));
        Assert.False(Shown("gotitbtnoff"));
        Assert.True(Shown("gamebuttonsON"));
        Assert.True(Shown("minimapCanvas"));
        Assert.True(Shown("trafficCars"));
        Assert.True(Shown("EnemiesSpawn3"));
        Assert.False(Shown("EnemiesSpawn4"));
    }
}
