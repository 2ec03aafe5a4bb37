/*
 * Drives the level and gun selection screens: level locks and unlocking with coins or a video, gun
 * previews and purchases against their prices, free coins, list paging and the navigation buttons.
 * Coins and ownership are set through PlayerPrefs with "pref" commands. Several results, such as
 * coin drains and dialogs closing, appear only after waits, so the tests read values both before
 * and after those waits.
 */
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionSceneTests : GameTest
{
    [Fact]
    public void OpeningShowsLocksSavedLevelAndMusic()
    {
        // A saved currentLevel of 2 is shown as "Level 3", and only Level 2 carries a lock image,
        // as set by the prefs just before the scene loads.
        Do("Playbtn", "pref Level2Locked 1", "pref currentLevel 2", "load SelectionScene");
        Assert.True(Obj("playbuttonpress").GetComponent<Button>().enabled);
        Assert.False(Obj("Lock1").GetComponent<Image>().enabled);
        Assert.True(Obj("Lock2").GetComponent<Image>().enabled);
        Assert.Equal("Level 3", LevelManager.Instance.currentLevel.text1);
        Assert.True(Obj("MainMusic").GetComponent<AudioSource>().isPlaying);

        GameManager.Instance.isMusic = false;
        Do("load SelectionScene");
        Assert.False(Obj("MainMusic").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void OwnedGunsShowEquippedAndCountOncePerVisit()
    {
        Do("pref Gun3 1", "pref Gun5 1", "wait 0.2");
        Assert.True(Shown("equipped3"));
        Assert.False(Shown("gunbuybtn3"));
        Assert.False(Shown("pricebox3"));
        Assert.False(Obj("gun3btn").GetComponent<Button>().enabled);
        Assert.True(Shown("equipped5"));
        Assert.False(Shown("equipped2"));
        // Owning guns 3 and 5 gives a counter of 7; getting the same 7 after leaving and coming
        // back shows that a new visit does not add to it.
        Assert.Equal(7, SelectionScene.WeaponCounter);
        Do("load MainMenu", "load SelectionScene", "wait 0.2");
        Assert.Equal(7, SelectionScene.WeaponCounter);
    }

    [Fact]
    public void SelectingALevelFollowsItsLock()
    {
        Do("pref Level2Locked 1", "levelseSelected 2");
        Assert.Equal("Level2", Obj("GlowImage2").transform.parent.name);
        Assert.True(Shown("lockscreen"));
        // A locked Level 2 still moves the glow onto itself, but it shows the lock screen,
        // disables start and asks 500 coins to unlock.
        Assert.False(Obj("startbtn").GetComponent<Button>().interactable);
        Assert.Equal("500", TextOf("Text7"));

        var screen = Do("levelseSelected 3");
        Assert.Equal("Level3", Obj("GlowImage2").transform.parent.name);
        Assert.False(Shown("lockscreen"));
        Assert.True(Obj("startbtn").GetComponent<Button>().interactable);
        Assert.Contains("sound started: ClickBtnSound", screen);
        // Button 3 stores 2 in both GameManager and LevelManager, so the level numbers kept here
        // are one below the button number.
        Assert.Equal(2, GameManager.Instance.currentLevel);
        Assert.Equal(2, LevelManager.Instance.levelNumber);
        Assert.Equal("Beat the clock", TextOf("Text2"));
    }

    [Fact]
    public void BuyingAGunSavesItAndDrainsCoins()
    {
        Do("pref Coins 1500", "pistol");
        Assert.True(Shown("dialogPurchaseGun2"));
        Do("PurchaseDialogGun2");
        Assert.Equal(1, Pref("Gun2"));
        Assert.True(Shown("successfullyBoughtmessage"));
        Assert.Equal("Equipped", TextOf("TextGun2"));
        Do("wait 2.4");
        Assert.False(Shown("successfullyBoughtmessage"));
        // The 1000-coin pistol is saved at once, while the coins count down from 1500 and reach
        // 1500 − 1000 = 500 only after about 5.6 seconds in total.
        Assert.True(Pref("Coins") > 500);
        Do("wait 2");
        Assert.True(Shown("AnimGun2_7"));
        Do("wait 1.2");
        Assert.False(Shown("AnimGun2_1"));
        Do("wait 1");
        Assert.Equal(500, Pref("Coins"));
    }

    [Theory]
    [InlineData("pistol", 1000, "dialogPurchaseGun2")]
    [InlineData("Shotgun", 2000, "dialogPurchaseGun3")]
    [InlineData("sniper", 3000, "dialogPurchaseGun4")]
    [InlineData("sniper2", 4000, "dialogPurchaseGun5")]
    public void EachGunNeedsItsPrice(string gun, int price, string dialog)
    {
        // One coin short of the price shows "not enough coins" and no dialog; the exact price then
        // opens the dialog, so the check includes equality.
        Do("pref Coins " + (price - 1), gun);
        Assert.True(Shown("notenoughcoins"));
        Assert.False(Shown(dialog));
        Assert.False(Shown("bar"));
        Do("notenoughcoinsDialogClose", "pref Coins " + price, gun);
        Assert.True(Shown(dialog));
        Assert.False(Shown("bar"));
        Do("PurchaseDialogClose");
        Assert.False(Shown(dialog));
        Assert.True(Shown("panel2"));
        Assert.True(Shown("bar"));
    }

    [Fact]
    public void GoingToTheStoreClosesTheShop()
    {
        // Whatever "sniper" opens, GoToStore leaves only the store shown, with the coins warning
        // and panel1 closed.
        Do("sniper", "GoToStore");
        Assert.True(Shown("store"));
        Assert.False(Shown("notenoughcoins"));
        Assert.False(Shown("panel1"));
    }

    [Fact]
    public void FreeCoinsComeOneAtATime()
    {
        Do("fakeCoinsAdd");
        // One call gives 1 or 2 coins at first; the rest arrive over the following seconds and
        // stop at 100.
        Assert.InRange(Pref("Coins"), 1, 2);
        Do("wait 3");
        Assert.Equal(100, Pref("Coins"));
    }

    [Fact]
    public void UnlockingALevelTakesItsPrice()
    {
        Do("pref Level3Locked 1", "pref Coins 1500", "load SelectionScene", "levelseSelected 3", "unlockPressbtn", "unlockLevels");
        Assert.Equal(0, Pref("Level3Locked"));
        Assert.False(Obj("Lock3").GetComponent<Image>().enabled);
        Assert.True(Shown("dialogUnlockLevelSuccess"));
        // Unlocking level 3 clears its lock at once, but the 1000 coins are taken only after a
        // short delay: 1500 right after, 500 by 0.2 seconds.
        Assert.Equal(1500, Pref("Coins"));
        Do("wait 0.2");
        Assert.Equal(500, Pref("Coins"));
        Do("wait 1.5");
        Assert.False(Shown("dialogUnlockLevelSuccess"));
        Assert.Equal(2, GameManager.Instance.currentLevel);
    }

    [Fact]
    public void UnlockingWithoutEnoughCoinsOffersAVideo()
    {
        // 999 coins, one short of the 1000 that level 3 takes in the previous test, brings up the
        // video offer and keeps the lock.
        Do("pref Level3Locked 1", "pref Coins 999", "levelseSelected 3", "unlockPressbtn", "unlockLevels");
        Assert.True(Shown("dialogUnlockLevelWatchVideo"));
        Assert.Equal(1, Pref("Level3Locked"));
        Do("watchingvideo");
        Assert.False(Shown("dialogUnlockLevelWatchVideo"));
        Assert.True(Shown("panel1"));
        Do("unlockPressbtn", "unlockLevelsDialogOff");
        Assert.False(Shown("dialogUnlockLevel"));
        Assert.True(Shown("bar"));
    }

    [Fact]
    public void PreviewingAGunShowsOnlyItsPanel()
    {
        Do("GunSelected 4");
        Assert.True(Shown("Gun4Dialog"));
        Assert.True(Shown("gunbuybtn4"));
        Assert.False(Shown("Gun1Dialog"));
        Do("GunSelected 1");
        Assert.False(Shown("Gun4Dialog"));
    }

    [Fact]
    public void PagingMovesTheLevelList()
    {
        // Paging right moves the content to x = −451 within 0.6 seconds, with vibration and a
        // click; paging left brings it back to 0.
        var screen = Do("nextBtnPressed1", "wait 0.6");
        Assert.Contains("vibrate", screen);
        Assert.Contains("sound started: click", screen);
        Assert.Equal(-451f, Obj("content").transform.position.x);
        Do("PrevBtnPressed1", "wait 0.6");
        Assert.Equal(0f, Obj("content").transform.position.x);
    }

    [Fact]
    public void ButtonsNavigateAndClosePanels()
    {
        Do("wait 1.1");
        Assert.False(Shown("AddLoading"));
        Do("Playbtn");
        Assert.False(Obj("playbuttonpress").GetComponent<Button>().enabled);
        Do("wait 0.02");
        Assert.True(Shown("Loading"));
        Assert.Contains("sound started: click", Do("selectBtnPressed"));
        Do("CloseObjectiveBtnPressed", "panel2Closed");
        Assert.False(Shown("missionObjectiveScrren"));
        Assert.False(Obj("objective").GetComponent<AudioSource>().enabled);
        Assert.True(Shown("panel1"));
        // levelSelection writes currentLevel back as 1, even though it was set to 0 after the
        // scene loaded with 1.
        Do("pref currentLevel 1", "load SelectionScene", "pref currentLevel 0", "levelSelection");
        Assert.Equal(1, Pref("currentLevel"));
        Do("backBtnPressed");
        // backBtnPressed leads to scene 3, while homeButtonPressed and backlevel both load scene
        // 0.
        Assert.Equal(3, Application.loadedLevel);
        Do("load SelectionScene", "homeButtonPressed");
        Assert.Equal(0, Application.loadedLevel);
        var screen = Do("load SelectionScene", "backlevel");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains("sound started: click", screen);
        Do("load SelectionScene", "ExitGame");
        Assert.True(Host.quitRequested);
    }
}
