/*
 * Checks the ad reward path. Starting the menu brings up the ad service with the settings' game id
 * in test mode. Each finished video adds 1000 points, which a later run reads back from the same
 * prefs file. Watch pays nothing when the ad service has not been started.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
    [Fact]
    public void MenuStartsTheAdServiceWithTheSettingsGameIdAndTestMode()
    {
        Play.Start();

        Assert.True(Advertisement.isInitialized);
        Assert.Equal(UnityAdsSettings.defaultAndroidGameId, Advertisement.gameId);
        Assert.True(Advertisement.testMode);
    }

    [Fact]
    public void AFinishedVideoPays1000PointsSavedAndShown()
    {
        string prefs = Play.NewPrefsFile();
        Play.Start(prefs);
        Play.Run("Action_Play");

        Assert.Contains("Points: 1000", Play.Run("Action_Watch"));
        // The handler is replaced, not added, on each press: one video pays once.
        Assert.Contains("Points: 2000", Play.Run("Action_Watch"));

        Play.Start(prefs);
        Assert.Equal(2000, CommonData.Score);
    }

    [Fact]
    public void WatchPaysNothingBeforeTheAdsStart()
    {
        Play.Start();
        Engine.Reset();
        Engine.LoadScene("Middle Scene");
        Play.Run("wait 0.02");

        Assert.Equal("", Play.Run("Action_Watch"));
        Assert.Equal(0, CommonData.Score);
    }
}
