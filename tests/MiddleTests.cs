/*
 * Covers the middle scene, reached by Action_Play from the menu: the lives, points, price and
 * record labels it prints, the price table by lives owned, buying a life and saving it, and the
 * Loader canvas opened on the way into the round.
 */
using UnityEngine;
using Xunit;

public class MiddleTests
{
    [Fact]
    public void ScreenShowsLivesPointsPriceAndRecords()
    {
        Play.Start();
        // Values are set after Start but before Action_Play, so the middle scene shows them when
        // it opens.
        CommonData.Score = 2500;
        CommonData.RecordDiamonds = 4;
        CommonData.RecordHeight = 6.5f;
        string output = Play.Run("Action_Play");

        Assert.Contains("lives lit: 3", output);
        Assert.Contains("Points: 2500", output);
        Assert.Contains("Price: 5000", output);
        Assert.Contains("Record Diamond: 4", output);
        Assert.Contains("Record Height: 6.5", output);
    }

    [Fact]
    public void PriceFollowsTheLivesOwnedAndIsBlankAtTen()
    {
        // Indexed by lives minus 3: 3 lives gives 5000, 9 gives 150000 and 10 gives the blank
        // label.
        string[] prices = { "5000", "10000", "15000", "25000", "40000", "80000", "150000", "" };
        for (int lives = 3; lives <= 10; lives++)
        {
            Play.Start();
            CommonData.LivesCount = lives;
            Play.Run("Action_Play");

            Assert.Equal(prices[lives - 3], Play.Find("Price").GetComponent<UnityEngine.UI.Text>().text);
        }
    }

    [Fact]
    public void BuyingALifeSpendsThePriceAndIsSaved()
    {
        string prefs = Play.NewPrefsFile();
        Play.Start(prefs);
        CommonData.Score = 6000;
        Play.Run("Action_Play");

        // 6000 minus the 5000 price leaves 1000 points, and with 4 lives the next price is 10000.
        string output = Play.Run("Action_Buy");
        Assert.Contains("Points: 1000", output);
        Assert.Contains("Price: 10000", output);
        Assert.Contains("lives lit: 4", output);

        Play.Start(prefs);
        Assert.Equal(1000, CommonData.Score);
        Assert.Equal(4, CommonData.LivesCount);
    }

    [Fact]
    public void BuyingChangesNothingWithTooFewPointsOrTenLives()
    {
        Play.Start();
        // One point short of the 5000 price: Buy prints nothing and the lives stay at 3.
        CommonData.Score = 4999;
        Play.Run("Action_Play");
        Assert.Equal("", Play.Run("Action_Buy"));
        Assert.Equal(3, CommonData.LivesCount);

        Play.Start();
        CommonData.Score = 1000000;
        CommonData.LivesCount = 10;
        Play.Run("Action_Play");
        Assert.Equal("", Play.Run("Action_Buy"));
        Assert.Equal(1000000, CommonData.Score);
        Assert.Equal(10, CommonData.LivesCount);
    }

    [Fact]
    public void PlayShowsTheLoaderAndOpensTheRound()
    {
        Play.Start();
        Play.Run("Action_Play");

        Assert.Contains("Canvas Ads: closed", Play.Run("Action_AdsOk"));
        Assert.Contains("time: frozen", Play.Run("escape"));
        Assert.Contains("Canvas Out: closed", Play.Run("Action_Continue"));
        Assert.Contains("Canvas Out: open", Play.Run("Action_Escape"));
        Assert.Contains("time: running", Play.Run("Action_Continue"));
        Assert.Contains("Canvas Loader: open", Play.Run("Action_Play"));

        string output = Play.Run("wait 0.3");
        Assert.Contains("progress: 0.3", output);
        Assert.Contains("progress: 0.6", output);
        // Both strings are asserted present above, so a missing scene line gives IndexOf -1 and
        // fails this order check.
        Assert.True(output.IndexOf("progress: 0.6") < output.IndexOf("scene: Game Play"));

        Play.Start();
        Play.Run("Action_Play");
        Assert.Contains("quit", Play.Run("Action_Out"));
    }
}
