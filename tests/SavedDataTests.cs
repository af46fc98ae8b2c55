/*
 * Checks saved data: the defaults a first run writes, the values a later run reads back after the
 * Save calls, and PlayerPrefsHelper's round trips of int, float and string. It also checks that
 * the helper throws PlayerPrefsException for missing keys, removed keys and unsupported types.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SavedDataTests
{
    [Fact]
    public void FirstRunWritesDefaultsAndALaterRunReadsWhatWasSaved()
    {
        string prefs = Play.NewPrefsFile();
        Play.Start(prefs);

        Assert.Equal(3, CommonData.LivesCount);
        Assert.Equal(0, CommonData.Score);
        Assert.Equal(0, CommonData.RecordScore);
        Assert.Equal(0f, CommonData.RecordHeight);
        Assert.Equal(0, CommonData.IsTutorialShowed);
        // The first run already writes its defaults to the file, not only keeps them in memory.
        Assert.Contains("Lives Count", File.ReadAllText(prefs));

        CommonData.Score = 1234;
        CommonData.SaveScore();
        CommonData.RecordHeight = 6.5f;
        CommonData.SaveRecordHeight();
        Play.Start(prefs);

        Assert.Equal(1234, CommonData.Score);
        Assert.Equal(6.5f, CommonData.RecordHeight);
        // Lives were not changed, so they come back as the default 3.
        Assert.Equal(3, CommonData.LivesCount);
    }

    [Fact]
    public void HelperRoundTripsIntFloatAndString()
    {
        Play.Start();

        Assert.Equal(7, PlayerPrefsHelper.Save("Int", 7));
        PlayerPrefsHelper.Save("Float", 2.5f);
        PlayerPrefsHelper.Save("String", "text");

        Assert.Equal(7, PlayerPrefsHelper.Load("Int", typeof(int)));
        Assert.Equal(2.5f, PlayerPrefsHelper.Load("Float", typeof(float)));
        Assert.Equal("text", PlayerPrefsHelper.Load("String", typeof(string)));
    }

    [Fact]
    public void HelperThrowsForMissingKeysAndUnsupportedTypes()
    {
        Play.Start();

        Assert.Throws<PlayerPrefsException>(() => PlayerPrefsHelper.Load("Missing", typeof(int)));
        // 1.5 is a double literal, a type the helper does not store.
        Assert.Throws<PlayerPrefsException>(() => PlayerPrefsHelper.Save("Double", 1.5));

        PlayerPrefsHelper.Save("Key", 1);
        Assert.True(PlayerPrefsHelper.Remove("Key"));
        Assert.Throws<PlayerPrefsException>(() => PlayerPrefsHelper.Load("Key", typeof(int)));

        Assert.True(PlayerPrefsHelper.RemoveAll());
        // After RemoveAll, Score loads as a missing key does.
        Assert.Throws<PlayerPrefsException>(() => PlayerPrefsHelper.Load("Score", typeof(int)));
    }
}
