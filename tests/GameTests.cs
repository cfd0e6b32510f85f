using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test's log starts empty.
    /// </summary>
    readonly StringWriter log = new StringWriter();
    /// <summary>
    /// Read through the static each time, because rebuilding the start scene creates a new
    /// UIManager, as the OnMenu checks below show.
    /// </summary>
    UIManager ui => UIManager.instance;
    string Log => log.ToString();

    // A new run of the game, with the saved value given (if any), through the example host's start scene.
    void Start(string key = null, int value = 1, bool online = true)
    {
        // The stub's Debug.Log writes to Console, so game logs and the host's prints both land in
        // this writer.
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        if (key != null)
            PlayerPrefs.SetInt(key, value);
        Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        HZIncentivizedAd.available.Clear();
        // This static survives between tests and across rebuilds, so it is reset with the others.
        AdManager.Instance = 0;
        Time.timeScale = 1;
        // Build runs the first frame, so the scene's Awake and Start see the saved value already
        // set.
        Program.Build();
    }

    void Run(params string[] lines)
    {
        foreach (string line in lines)
            Program.Run(line);
    }

    /// <summary>
    /// Splitting on text gives one more piece than there are matches: "a x b x" split on "x" gives
    /// 3 pieces, so the count is 2.
    /// </summary>
    int Count(string text) => Log.Split(text).Length - 1;
    /// <summary>
    /// Level numbers are 1-based, while Levels holds level n at index n-1.
    /// </summary>
    bool Locked(int level) => ui.Levels[level - 1].GetComponent<LevelEditor>().levelLock.activeSelf;
    bool Badge(int level) => ui.Levels[level - 1].GetComponent<LevelEditor>().UnlockLevel.activeSelf;
    bool Shown(Component c) => c.gameObject.activeSelf;

    [Fact]
    public void StartOpensSavedLevelsAndLoadsAds()
    {
        Start("LevelCompleted", 3);
        // With LevelCompleted 3, levels 1 to 4 are open and only level 5 carries the badge: n=4
        // gives (false, false) and n=5 gives (true, true).
        Assert.All(Enumerable.Range(1, 30), n => Assert.Equal((n > 4, n == 5), (Locked(n), Badge(n))));
        Assert.Equal("ON", PlayerPrefs.GetString("SOUND"));
        Assert.Contains("HandleAdLoaded event received.", Log);
        Assert.True(HZIncentivizedAd.isAvailable("default"));

        Start();
        // Without a saved value, only level 1 is open and level 2 has the badge.
        Assert.Equal((false, true, true), (Locked(1), Locked(2), Badge(2)));
    }

    [Fact]
    public void AdsStartOnceAndShowTheInterstitialAfterTheFirstRun()
    {
        Start();
        Run("wait 4.1");
        Assert.Equal((1, 1), (Count("Heyzap started"), Count("Flurry session started")));
        Assert.DoesNotContain("Heyzap interstitial shown", Log);
        Assert.Contains("Fetch Video Ads", Log);
        // A rebuild without Start's resets must not log a second Heyzap start or video fetch.
        Program.Build();
        Run("wait 4.1");
        Assert.Equal((1, 1), (Count("Heyzap started"), Count("Fetch Video Ads")));

        Start("FirstTimeRun");
        Run("wait 4.1");
        // The count includes the first run's line, so 2 means this run started Heyzap once, and
        // with FirstTimeRun saved the interstitial appears.
        Assert.Equal((2, 1), (Count("Heyzap started"), Count("Heyzap interstitial shown")));

        Start("RemoveAds");
        Start(online: false);
        Run("wait 4.1");
        // The count stays at 2 after the RemoveAds start and the offline run; offline, the stub's
        // LoadAd fails, and the failure shows in the log.
        Assert.Equal(2, Count("Heyzap started"));
        Assert.Contains("HandleFailedToReceiveAd", Log);
    }

    [Fact]
    public void ChartboostShowsItsInterstitial()
    {
        Start();
        Assert.Contains("Chartboost interstitial shown", Log);
    }

    [Fact]
    public void LevelSelectSlidesInAndScrolls()
    {
        Start();
        Run("OnPlay");
        // OnPlay plays the slides forward: the level panel at 0, home at -2000, the play button at
        // -1000.
        Assert.Equal((0f, -2000f, -1000f), (ui.levelPanel.transform.localPosition.x, ui.homePanel.transform.localPosition.x, ui.play.localPosition.x));
        Assert.False(Shown(ui.leftArrow));
        Run("OnRightArrow");
        // Each right arrow moves the scroll target 1000 to the left; two steps hide the right
        // arrow, and coming back to 0 hides the left one.
        Assert.Equal((-1000f, true, true), (SpringPanel.instance.target.x, Shown(ui.leftArrow), Shown(ui.rightArrow)));
        Run("OnRightArrow");
        Assert.False(Shown(ui.rightArrow));
        Run("OnLeftArrow", "OnLeftArrow");
        Assert.Equal((0f, false), (SpringPanel.instance.target.x, Shown(ui.leftArrow)));
        Run("OnBack");
        Assert.Equal((2000f, 0f, 0f), (ui.levelPanel.transform.localPosition.x, ui.homePanel.transform.localPosition.x, ui.play.localPosition.x));
        Run("OnPlay");
        // Escape on the level panel goes back like OnBack; nothing quit, so Run returns true.
        Assert.True(Program.Run("key Escape"));
        Assert.Equal(2000f, ui.levelPanel.transform.localPosition.x);
    }

    [Fact]
    public void OpenLevelLoadsWithInstructionsTheFirstTime()
    {
        Start("LevelCompleted", 3);
        Run("OnLevelSelect Level2", "wait 10");
        // The host only logs this load and does not rebuild, so the same UIManager is checked
        // afterwards.
        Assert.Contains("LoadLevel Level2", Log);
        // Level 2's coins come from coinsPerLevel[1] = 11, set in the host's Build.
        Assert.Equal(("Level 2", "0/11"), (ui.levelDisplay.text, ui.collectedCoins.text));
        Assert.True(Shown(ui.inGamePlayPanel) && Shown(ui.instructionPanel) && SoundManger.instance.engine.isPlaying);
        // A second visit to the same level no longer shows the instructions.
        Run("OnMenu", "OnLevelSelect Level2", "wait 10");
        Assert.True(Shown(ui.inGamePlayPanel));
        Assert.False(Shown(ui.instructionPanel));
    }

    [Fact]
    public void VideoUnlocksTheNextLockedLevel()
    {
        Start("LevelCompleted", 3);
        // Level7 is locked with no badge and plays nothing; Level5 carries the badge, so one video
        // plays and unlocks it, and the badge moves to 6 without loading a level.
        Run("OnLevelSelect Level7", "OnLevelSelect Level5");
        Assert.Equal((false, false, true, true), (Locked(5), Badge(5), Locked(6), Badge(6)));
        Assert.Equal(4, PlayerPrefs.GetInt("LevelCompleted"));
        Assert.Equal(1, Count("Showing Heyzap rewarded video"));
        Assert.DoesNotContain("LoadLevel", Log);

        Run("OnLevelSelect Level6");
        // The stub's show used up the one fetched video, so this one fails and level 6 stays
        // locked.
        Assert.Contains("Sorry: No Video", Log);
        Assert.Equal((true, 4), (Locked(6), PlayerPrefs.GetInt("LevelCompleted")));

        // At the far end: with 28 saved, the badge is on level 30, and its video saves 29.
        Start("LevelCompleted", 28);
        Run("OnLevelSelect Level30");
        Assert.Equal((false, 29), (Locked(30), PlayerPrefs.GetInt("LevelCompleted")));
    }

    [Fact]
    public void PauseAndContinue()
    {
        Start();
        // score sets BikeController.score, and the frames that follow bring it into the score
        // label.
        Run("OnLevelSelect Level1", "wait 10", "score 250");
        Assert.Equal("250", ui.scoreDisplay.text);
        Run("OnPause");
        // Pausing drops Time.timeScale below 0.001, so the stub's deltaTime and coroutine waits
        // nearly stop.
        Assert.True(Shown(ui.pausePanel) && !Shown(ui.inGamePlayPanel) && Time.timeScale < 0.001f);
        Run("OnContinue");
        Assert.True(!Shown(ui.pausePanel) && Shown(ui.inGamePlayPanel) && Time.timeScale == 1);
        // Escape during play pauses the game; nothing quit, so Run returns true.
        Assert.True(Program.Run("key Escape"));
        Assert.True(Shown(ui.pausePanel));
        // Run still runs its frames while paused, but each carries a deltaTime scaled by the
        // paused time scale.
        Run("wait 1.1", "key Escape");
        Assert.True(Shown(ui.inGamePlayPanel) && Time.timeScale == 1);
    }

    [Fact]
    public void LevelCompleteCountsStarsAndMovesProgress()
    {
        Start("LevelCompleted", 3);
        // Level 4's minimum is 1300, so the score is 2301, which earns all three stars.
        int score = ui.minScore[3] + 1001;
        Run("OnLevelSelect Level4", "wait 10", "score " + score, "OnGameComplete", "wait 5");
        // Each star's filled child has been scaled to 1 by its tween.
        Assert.All(LevelComplete.instance.stars, s => Assert.Equal(1f, s.transform.GetChild(0).localScale.x));
        Assert.Equal(score.ToString(), LevelComplete.instance.score.text);
        // One star sound per star.
        Assert.Equal(3, Count("Playing star sound"));
        // Completing level 4 with 3 saved moves LevelCompleted to 4, and Level4 keeps 3 stars.
        Assert.Equal((4, 3), (PlayerPrefs.GetInt("LevelCompleted"), PlayerPrefs.GetInt("Level4")));
        Assert.DoesNotContain("Heyzap interstitial shown", Log);
        Assert.True(ui.NextlevelButton.activeSelf);

        // A replay with 1301 points keeps the best of 3 stars and LevelCompleted at 4, and this
        // time an interstitial appears.
        Run("OnMenu", "OnLevelSelect Level4", "wait 10", "score " + (ui.minScore[3] + 1), "OnGameComplete", "wait 2");
        Assert.Equal((4, 3), (PlayerPrefs.GetInt("LevelCompleted"), PlayerPrefs.GetInt("Level4")));
        Assert.Contains("Heyzap interstitial shown", Log);

        Start("LevelCompleted", 29);
        // Level 30 is the last, so no Next Level button is shown.
        Run("OnLevelSelect Level30", "wait 10", "OnGameComplete");
        Assert.False(ui.NextlevelButton.activeSelf);
    }

    [Fact]
    public void NextLevelLoadsTheFollowingLevel()
    {
        Start("LevelCompleted", 3);
        // Next level after Level4 logs a load of Level5, and the complete panel ends faded out
        // again.
        Run("OnLevelSelect Level4", "wait 10", "OnGameComplete", "wait 1", "OnNextLevel", "wait 10");
        Assert.Contains("LoadLevel Level5", Log);
        Assert.Equal(("Level 5", 0f), (ui.levelDisplay.text, ui.levelCompletePanel.alpha));
        Assert.True(Shown(ui.inGamePlayPanel));
    }

    [Fact]
    public void GameOverRespawnsReplaysAndReturnsToMenu()
    {
        Start();
        Run("OnLevelSelect Level1", "wait 10");
        // Stands in for a crash: the bike is hidden and the ragdoll shown.
        BikeController.instance.gameObject.SetActive(false);
        BikeController.instance.characterRagdoll.SetActive(true);
        Run("OnGameOver");
        Assert.True(Shown(ui.gameOverPanel) && !Shown(ui.inGamePlayPanel));
        Run("OnRepos");
        Assert.True(BikeController.instance.gameObject.activeSelf && !BikeController.instance.characterRagdoll.activeSelf);
        Assert.True(!Shown(ui.gameOverPanel) && Shown(ui.inGamePlayPanel));

        // Replay loads Level1 again, giving two LoadLevel Level1 lines in all.
        Run("OnGameOver", "OnReplay", "wait 4");
        Assert.Equal(2, Count("LoadLevel Level1"));
        Assert.True(Shown(ui.inGamePlayPanel) && !Shown(ui.gameOverPanel) && ui.fadepanel.alpha == 0);

        PlayerPrefs.SetInt("LevelCompleted", 2);
        UIManager game = ui;
        // OnMenu loads the start scene, which the host rebuilds with a new UIManager; locks are
        // worked out again from the LevelCompleted just set, so levels up to 3 are open.
        Run("OnMenu");
        Assert.NotSame(game, ui);
        Assert.Equal((false, true), (Locked(3), Locked(4)));
        game = ui;
        // OnReset also ends in a rebuild of the start scene.
        Run("OnReset");
        Assert.NotSame(game, ui);
    }

    [Fact]
    public void SettingsAndSound()
    {
        Start();
        Run("OnSetting");
        Assert.True(ui.setting.activeSelf && !ui.home.activeSelf);
        Run("OnSettingBack");
        Assert.True(!ui.setting.activeSelf && ui.home.activeSelf);
        Run("OnSetting");
        Assert.True(Program.Run("key Escape"));
        Assert.True(!ui.setting.activeSelf && ui.home.activeSelf);

        // With sound OFF the engine source is not played; switching it ON and respawning plays it.
        Run("OnSoundOnOff OFF", "OnLevelSelect Level1", "wait 10");
        Assert.False(SoundManger.instance.engine.isPlaying);
        Run("OnSoundOnOff ON", "OnRepos");
        Assert.True(SoundManger.instance.engine.isPlaying);
    }

    [Fact]
    public void HelpOpensAndCloses()
    {
        Start();
        Run("OnHelp");
        // Help shows the instruction panel's second child, the help page the host built.
        Assert.True(Shown(ui.instructionPanel) && ui.instructionPanel.transform.GetChild(1).gameObject.activeSelf && !Shown(ui.homePanel));
        Run("OnHelpback");
        Assert.True(!Shown(ui.instructionPanel) && !ui.instructionPanel.transform.GetChild(1).gameObject.activeSelf && Shown(ui.homePanel));
    }

    [Fact]
    public void BikeSelectionAndRating()
    {
        Start();
        // After one right arrow, bike 1 sits at x 0; it is locked, so the label reads UNLOCK BIKE.
        Run("OnupGrade", "OnRightArrowBike", "wait 1.5");
        Assert.True(Shown(ui.bikeSelectionPanel) && Shown(ui.bikeLeftArrow));
        Assert.Equal((0f, "UNLOCK BIKE"), (ui.Bikes[1].localPosition.x, ui.selectLabel.text));
        Run("OnSelectBike");
        // Selecting a locked bike asks for a rating and hides every bike; declining brings them
        // back and unlocks nothing.
        Assert.True(Shown(ui.ratePanel) && ui.Bikes.All(b => !Shown(b)));
        Run("onRateNo");
        Assert.True(!Shown(ui.ratePanel) && ui.Bikes.All(Shown));
        Assert.Equal(0, PlayerPrefs.GetInt("bikesUnlocked"));

        // Agreeing to rate opens the store link and unlocks bike 1, which can then be selected to
        // return home.
        Run("OnSelectBike", "onRateYes");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.bikestuntrider", Log);
        Assert.Equal((1, "SELECT BIKE"), (PlayerPrefs.GetInt("bikesUnlocked"), ui.selectLabel.text));
        Run("OnSelectBike");
        Assert.True(Shown(ui.homePanel) && !Shown(ui.bikeSelectionPanel));
    }

    [Fact]
    public void PromotionOpensItsLinkAndBackQuits()
    {
        Start();
        Run("OnPromotion");
        Assert.Contains("OpenURL ", Log);
        // Escape on the home screen leads to a Quit call, so Run returns false.
        Assert.False(Program.Run("key Escape"));
    }
}
