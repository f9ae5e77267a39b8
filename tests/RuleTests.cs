/*
 * Each test saves progress, opens the screen and taps as in JobTests, checking one rule at a time.
 * Theories run a rule for stories 1 and 2 with their own keys and panels. PlayerPrefs persist
 * between two Open calls in one test, so a second opening still sees what the first saved.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, grouped: unlocking, the gate, pay, the other stories' numbers
/// and the ads switch.
/// </summary>
public class RuleTests : ScreenTest
{
    [Fact]
    public void UnlockingNeverFallsAndNeedsTwo()
    {
        // A saved lockNumb2 of 8 is expected to stay over a LevelNumber2 of 3, opening levels 2 to
        // 8; with no GoldAmount saved, the name panel is expected to stay hidden.
        Levels levels = Open(("story", 3), ("lockNumb2", 8), ("LevelNumber2", 3));
        Assert.Equal(8, PlayerPrefs.GetInt("lockNumb2"));
        Assert.Equal(7, Unlocked(levels));
        Assert.False(levels.playername.activeInHierarchy);
        // story stays 3 from the first opening; with lockNumb2 and LevelNumber2 at 1, no button is
        // expected to open.
        levels = Open(("lockNumb2", 1), ("LevelNumber2", 1));
        Assert.Equal(0, Unlocked(levels));
    }

    [Theory]
    [InlineData(1, "LevelNumber", "lockNumb")]
    [InlineData(2, "LevelNumber1", "lockNumb1")]
    public void StoriesOneAndTwoUnlockFromTheirOwnKeys(int story, string levelKey, string lockKey)
    {
        // A LevelNumber2 of 9 must not count for these stories; their own 4 opens levels 2 to 4.
        Levels levels = Open(("story", story), (levelKey, 4), ("LevelNumber2", 9));
        Assert.Equal(4, PlayerPrefs.GetInt(lockKey));
        Assert.Equal(3, Unlocked(levels));
    }

    [Fact]
    public void APurchaseAlsoOpensThePricedLevelsBelowIt()
    {
        // A bought level 8 is expected to let level 6 load with no store, while level 10 still
        // shows its panel and the store.
        Levels levels = Open(("story", 3), ("atch", 8));
        Tap(levels, "Level6");
        Assert.True(levels.loading.enabled);
        Assert.False(levels.store.enabled);
        Tap(levels, "Level10");
        Assert.True(levels.attachment[10].activeInHierarchy);
        Assert.True(levels.store.enabled);
    }

    [Theory]
    [InlineData(1, "attach3", 0, "Level3")]
    [InlineData(2, "attachment1", 1, "Level2")]
    public void StoriesOneAndTwoGateWithTheirOwnPanelsAndLoadTheRest(int story, string panels, int index, string free)
    {
        Levels levels = Open(("story", story));
        Tap(levels, "Level1");
        // Reads the public field named by panels, so each story's gate panel can be checked from
        // one test.
        GameObject[] shown = (GameObject[])typeof(Levels).GetField(panels).GetValue(levels);
        Assert.True(shown[index].activeInHierarchy);
        Assert.False(levels.attachment[1].activeInHierarchy);
        Assert.True(levels.store.enabled);
        Tap(levels, free);
        Engine.Run(4);
        Assert.Equal("test", Application.loadedLevelName);
    }

    [Fact]
    public void AStoryOutsideOneToThreeNeitherGatesNorLoads()
    {
        Levels levels = Open(("story", 4));
        Tap(levels, "Level1");
        Engine.Run(4);
        Assert.False(levels.store.enabled);
        Assert.False(levels.loading.enabled);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void PayingTooLittleTakesNothingAndOpensTheStore()
    {
        // One short of the 22000 that level 1 costs.
        Levels levels = Open(("story", 3), ("score", 21999));
        Tap(levels, "Level1");
        Tap(levels, "pay");
        Assert.Equal(21999, PlayerPrefs.GetInt("score"));
        Assert.Equal(0, PlayerPrefs.GetInt("atch"));
        Assert.True(levels.storcanvas.enabled);
        Assert.True(btnoffscmain.bk.pay);
        Assert.True(levels.extra[0].activeInHierarchy);
    }

    [Theory]
    [InlineData(2, "Level1", "atch1", 1, 3500)]
    [InlineData(1, "Level2", "atch2", 2, 5000)]
    public void StoriesOneAndTwoKeepTheirPurchaseUnderTheirOwnKey(int story, string pick, string key, int bought, int left)
    {
        // 10000 less 6500 leaves 3500 for story 2's level 1; less 5000 leaves 5000 for story 1's
        // level 2. Nothing is kept under atch.
        Levels levels = Open(("story", story), ("score", 10000));
        Tap(levels, pick);
        Tap(levels, "pay");
        Assert.Equal(bought, PlayerPrefs.GetInt(key));
        Assert.Equal(0, PlayerPrefs.GetInt("atch"));
        Assert.Equal(left, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void BuyingLevelNineteenKeepsNineteen()
    {
        // Level 19 is expected to cost exactly 9800, leaving 0.
        Levels levels = Open(("story", 3), ("score", 9800));
        Tap(levels, "Level19");
        Tap(levels, "pay");
        Assert.Equal(19, PlayerPrefs.GetInt("atch"));
        Assert.Equal(0, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void PayingForALevelWithNoPriceChangesNothing()
    {
        Levels levels = Open(("story", 3), ("score", 50000));
        Tap(levels, "Level3");
        Tap(levels, "pay");
        Assert.Equal(50000, PlayerPrefs.GetInt("score"));
        Assert.Equal(0, PlayerPrefs.GetInt("atch"));
        Assert.False(levels.storcanvas.enabled);
    }

    [Fact]
    public void OnlyLevelsOneToFourResetTheOtherStories()
    {
        // 7 marks the other stories' numbers, so a reset to 1 shows.
        Levels levels = Open(("story", 3), ("LevelNumber", 7), ("LevelNumber1", 7));
        Tap(levels, "Level5");
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNumber1"));
        Tap(levels, "Level4");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber1"));
    }

    [Fact]
    public void RemovedAdsShowNoBanner()
    {
        // An adsunlock of 1 must silence every Admob line, from opening to load, while the level
        // still loads.
        Levels levels = Open(("story", 3), ("adsunlock", 1));
        Tap(levels, "Level3");
        Tap(levels, "addfalse");
        Engine.Run(4);
        Assert.Equal("test", Application.loadedLevelName);
        Assert.DoesNotContain("Admob", output.ToString());
    }
}
