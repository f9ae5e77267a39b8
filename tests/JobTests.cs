/*
 * Each test saves progress in PlayerPrefs, builds the screen, plays its first frame and taps
 * methods of Levels. It then checks canvases, buttons, panels, saved keys and printed lines.
 * Progress must be saved before that first frame, because the frame runs Awake and Start. Count
 * matches whole trimmed lines, so an expected line is written out in full.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of ../shared/JOBS.md, in its order.
/// </summary>
public class JobTests : ScreenTest
{
    [Fact]
    public void OpeningUnlocksHidesExtraAndShowsTheNameTheBannerAndTheStoryCanvas()
    {
        // Saved before Build, since the first frame reads them; GoldAmount is expected as the name
        // text, and atch1's 7 must survive opening.
        PlayerPrefs.SetString("GoldAmount", "Ana");
        PlayerPrefs.SetInt("atch1", 7);
        Levels.last_level = true;
        PlayerPrefs.SetInt("story", 3);
        PlayerPrefs.SetInt("LevelNumber2", 5);
        Levels levels = Host.Build();
        // Shown after Build but before the first frame, so the assertion below checks that opening
        // hides it.
        levels.extra[0].SetActive(true);
        Engine.Run(0);
        Assert.False(levels.extra[0].activeInHierarchy);
        Assert.Equal(5, PlayerPrefs.GetInt("lockNumb2"));
        // A LevelNumber2 of 5 opens levels 2 to 5, the first four of btn2.
        Assert.Equal(4, Unlocked(levels));
        Assert.True(levels.btn2.Skip(4).All(button => !button.GetComponent<Button>().interactable));
        Assert.True(PlayerPrefs.HasKey("atch") && PlayerPrefs.HasKey("atch2"));
        Assert.Equal(7, PlayerPrefs.GetInt("atch1"));
        Assert.True(levels.playername.activeInHierarchy);
        Assert.Equal("Ana", levels.player.text);
        Assert.Equal(1, Count("Admob remove defaultBanner"));
        Assert.Equal(1, Count("Admob show defaultBanner Banner TOP_CENTER"));
        Assert.True(Bus_Selection.bs.storycanvas.enabled);
        Assert.False(Bus_Selection.bs.LevelCanvas.enabled);
        Assert.False(Levels.last_level);
    }

    [Fact]
    public void PickingALevelKeepsItsNumberRestoresTimeAndSendsTheEvent()
    {
        Levels levels = Open(("story", 3));
        // Time is stopped before the pick; the tap is expected to set timeScale back to 1.
        Time.timeScale = 0;
        Tap(levels, "Level3");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber2"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelCompletCounter"));
        Assert.Equal(1, Count("Analytics Start_2_Level_3 \"Level \"=3"));
    }

    [Fact]
    public void APricedLevelOpensTheStoreAndAFreeOneLoadsAfterThreeSeconds()
    {
        Levels levels = Open(("story", 3));
        // Level 2 is expected to be priced, so the store opens with its attachment[2] panel and no
        // load starts.
        Tap(levels, "Level2");
        Assert.True(levels.attachment[2].activeInHierarchy);
        Assert.True(levels.store.enabled);
        Assert.False(levels.level.enabled);
        Assert.False(levels.loading.enabled);
        Tap(levels, "Level3");
        Assert.Equal(2, Levels.adsnumb);
        Assert.True(levels.loading.enabled);
        Assert.Equal(1, Count("Admob show defaultBanner MediumRectangle TOP_RIGHT"));
        // With the tap's frame, 2.92 s of game time have passed, still short of the load; after
        // 0.2 s more it is 3.12 s and the scene is loaded.
        Engine.Run(2.9f);
        Assert.Null(Application.loadedLevelName);
        Assert.Equal(2, Count("Admob show defaultBanner MediumRectangle TOP_RIGHT"));
        Engine.Run(0.2f);
        Assert.Equal("test", Application.loadedLevelName);
    }

    [Fact]
    public void PayingEnoughKeepsThePurchaseAndTheLevelThenLoads()
    {
        Levels levels = Open(("story", 3), ("score", 22000));
        Tap(levels, "Level1");
        // Raised first so the test can see a successful purchase clear it.
        btnoffscmain.bk.pay = true;
        Tap(levels, "pay");
        // Level 1 is expected to cost the whole 22000.
        Assert.Equal(0, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("atch"));
        Assert.False(btnoffscmain.bk.pay);
        Tap(levels, "levelback");
        Tap(levels, "Level1");
        Engine.Run(4);
        Assert.Equal("test", Application.loadedLevelName);
    }

    [Fact]
    public void TheExtrasCostThreeThousandFiveHundredEach()
    {
        // 8000 covers two extras at 3500, leaving 1000; LevelNumber2 picks the key the purchase is
        // kept under, atch11 for 1 and atch22 for 2.
        Levels levels = Open(("story", 3), ("score", 8000), ("LevelNumber2", 1));
        Tap(levels, "pay1");
        Assert.Equal(1, PlayerPrefs.GetInt("atch11"));
        PlayerPrefs.SetInt("LevelNumber2", 2);
        Tap(levels, "pay1");
        Assert.Equal(1, PlayerPrefs.GetInt("atch22"));
        Assert.Equal(1000, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void ThePanelButtonsSwitchTheCanvases()
    {
        Levels levels = Open(("story", 3));
        Tap(levels, "Level1");
        Tap(levels, "levelback");
        Assert.False(levels.store.enabled);
        Assert.True(levels.level.enabled);
        Tap(levels, "storepurchase");
        Assert.True(levels.storcanvas.enabled);
        levels.extra[0].SetActive(true);
        Tap(levels, "storeback");
        Assert.False(levels.storcanvas.enabled);
        Assert.False(levels.extra[0].activeInHierarchy);
    }

    [Fact]
    public void RelockingLocksEveryButton()
    {
        // A high LevelNumber2 opens buttons first, so lockfun has something to lock.
        Levels levels = Open(("story", 3), ("LevelNumber2", 22));
        Tap(levels, "lockfun");
        Assert.True(levels.btn2.All(button => !button.GetComponent<Button>().interactable));
        Assert.True(levels.loc2.All(icon => icon.activeInHierarchy));
    }

    [Fact]
    public void HidingTheAttachmentsLeavesAttach3()
    {
        // No story is saved; the panels are shown by hand before the tap.
        Levels levels = Open();
        foreach (GameObject shown in levels.attach1.Concat(levels.attach2).Concat(levels.attach3))
        {
            shown.SetActive(true);
        }
        Tap(levels, "attachmentsfalse");
        Assert.True(levels.attach1.Concat(levels.attach2).All(hidden => !hidden.activeInHierarchy));
        Assert.True(levels.attach3.All(shown => shown.activeInHierarchy));
    }

    [Fact]
    public void TheAlternateSpriteShowsFromLevelTwoOfStoryThree()
    {
        // A saved lockNumb2 of 1 leaves the sprite unset; 2 swaps in newSprite, compared by
        // reference.
        Levels levels = Open(("lockNumb2", 1));
        Tap(levels, "expectioncae");
        Assert.Null(levels.currentButton.image.sprite);
        PlayerPrefs.SetInt("lockNumb2", 2);
        Tap(levels, "expectioncae");
        Assert.Same(levels.newSprite, levels.currentButton.image.sprite);
    }

    [Fact]
    public void TheTopBannerShowsAgainWithoutARemove()
    {
        Levels levels = Open();
        // Opening already showed the top banner once and removed it once, so the counts are the
        // opening's plus this tap's single show.
        Tap(levels, "addfalse");
        Assert.Equal(2, Count("Admob show defaultBanner Banner TOP_CENTER"));
        Assert.Equal(1, Count("Admob remove defaultBanner"));
    }

    [Fact]
    public void AnActiveExtraStartsTheLoadOnce()
    {
        Levels levels = Open();
        levels.extra[1].SetActive(true);
        // 0.5 s is 25 frames with extra[1] active, yet the medium banner is expected only once,
        // not once per frame.
        Engine.Run(0.5f);
        Assert.True(levels.loading.enabled);
        Assert.True(levels.scenelod);
        Assert.Equal(1, Count("Admob show defaultBanner MediumRectangle TOP_RIGHT"));
        Engine.Run(2);
        Assert.Equal("test", Application.loadedLevelName);
    }
}
