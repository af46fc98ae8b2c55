/*
 * Plays whole rounds of the Game Play scene, entered by Play.Round or by pressing Play twice, and
 * checks them through the printed output, labels and static counters. The checks cover the
 * tutorial, the swinging model and its drops, same-ore scoring, the camera and spawn lift, height
 * records, floor hits and lives, the lose screen's weighted total and what a later run reads back.
 * Blocks are mostly placed with Play.Drop at chosen spots, and time passes only through wait
 * commands.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests
{
    /// <summary>
    /// Text of the UI Text on the first object with that name; Play.Find throws if there is none.
    /// </summary>
    static string Label(string name)
    {
        return Play.Find(name).GetComponent<Text>().text;
    }

    [Fact]
    public void FirstRoundShowsTheTutorialWithTimeFrozenUntilTheThirdOk()
    {
        string prefs = Play.NewPrefsFile();
        Play.Start(prefs);
        // The same steps as Play.Round but without setting IsTutorialShowed, so the fresh file's
        // value of 0 brings up the tutorial.
        string output = Play.Run("Action_Play", "Action_Play", "wait 0.2");
        Assert.Contains("lives lit: 3", output);
        Assert.Contains("Canvas Tutorial 1: open", output);
        Assert.Contains("time: frozen", output);

        Assert.Contains("Canvas Tutorial 2: open", Play.Run("Action_Tutorial1Ok"));
        Assert.Contains("Canvas Tutorial 3: open", Play.Run("Action_Tutorial2Ok"));
        output = Play.Run("Action_Tutorial3Ok");
        Assert.Contains("Canvas Tutorial 3: closed", output);
        Assert.Contains("time: running", output);

        output = Play.Run("Action_Restart");
        Assert.Contains("Canvas Tutorial 1: closed", output);
        Assert.Contains("time: running", output);

        // A new run from the same file reads the flag as 1, so finishing the tutorial saved it.
        Play.Start(prefs);
        Assert.Equal(1, CommonData.IsTutorialShowed);
    }

    [Fact]
    public void ModelSwingsAtSpawnHeightAndATapDropsItsBlockInPlace()
    {
        Play.Round();
        float min = 0, max = 0;
        // 200 steps of 0.02 give 4 seconds; min and max start at 0 and only widen, so the last
        // assertion needs a swing past 1.9 each way.
        for (int i = 0; i < 200; i++)
        {
            Play.Run("wait 0.02");
            var position = RectangleGenerator.materialModel.transform.position;
            Assert.InRange(position.x, -2.1f, 2.1f);
            Assert.Equal(RectangleGenerator.generateY, position.y, 3);
            min = Math.Min(min, position.x);
            max = Math.Max(max, position.x);
        }
        Assert.True(min < -1.9f && max > 1.9f);

        var model = RectangleGenerator.materialModel;
        string output = Play.Run("Action_Click");
        // The ore is the model's name up to " Model": a name like "Coal Model" gives Coal, and the
        // dropped block must then be "Coal 2D(Clone)".
        string ore = model.name.Substring(0, model.name.IndexOf(" Model"));
        var block = GameObject.FindGameObjectWithTag("Material Prefab");
        Assert.Equal(ore + " 2D(Clone)", block.name);
        Assert.Contains(ore + " 2D(Clone) drops from (", output);
        Assert.Contains("no model", output);

        Assert.Contains("no model", Play.Run("wait 0.46"));
        // After 0.52 seconds in all a model line appears; removing "no model" first keeps that
        // text from matching "model ".
        Assert.Contains("model ", Play.Run("wait 0.06").Replace("no model", ""));
    }

    [Fact]
    public void SameOreTouchScoresGreysClicksAndPulses()
    {
        Play.Round();
        Play.Drop("Coal", 0, 0);
        string output = Play.Run("wait 1");
        // Dropped at (0, 0), the block settles at y -3.5, and its first landing plays only the Orb
        // Sound.
        Assert.Contains("Coal 2D(Clone) rests at (0.00, -3.50)", output);
        Assert.Contains("sound Orb Sound", output);
        Assert.DoesNotContain("Click Sound", output);

        Play.Drop("Coal", 0, 0);
        output = Play.Run("wait 1");
        Assert.Contains("sound Click Sound", output);
        // Both blocks score their touch.
        Assert.Contains("Coal: 2", output);
        Assert.Contains("Coal 2: 2", output);
        Assert.Contains("grey blocks: 2", output);
        Assert.Contains("Coal Icon: pulsing", output);
    }

    [Fact]
    public void EachBlockScoresOnceAndOnlyOnItsOwnOre()
    {
        Play.Round();
        Play.Drop("Coal", 0, -3);
        Play.Drop("Coal", 0, -1.5f);
        Play.Drop("Coal", 0, 0);
        Play.Drop("Iron", 0, 1.5f);
        Play.Run("wait 2");

        // The first two coals score their touch; the third scores alone, as the second already has.
        Assert.Equal(3, Data.Score_Coals);
        Assert.Equal(0, Data.Score_Irons);
        Assert.Equal("3", Label("Coal"));
    }

    [Fact]
    public void AStackNearTheSpawnLiftsCameraSpawnAndModel()
    {
        Play.Round();
        var camera = GameObject.FindGameObjectWithTag("MainCamera");
        // With nothing dropped, one second lifts the camera by 0.03, compared to three decimal
        // places.
        float cameraY = camera.transform.position.y;
        Play.Run("wait 1");
        Assert.Equal(cameraY + 0.03f, camera.transform.position.y, 3);

        // One block of each of the first seven ores, stacked at y -3, -1.5 and so on up to 6.
        for (int i = 0; i < 7; i++) Play.Drop(Scenes.Ores[i], 0, 1.5f * i - 3);
        Play.Run("wait 3");

        Assert.True(camera.transform.position.y > 0.7f);
        Assert.InRange(RectangleGenerator.generateY - 2.5f, 1.52f, 1.6f);
        Assert.Equal(RectangleGenerator.generateY, RectangleGenerator.materialModel.transform.position.y, 3);
    }

    [Fact]
    public void HeightShowsTheHighestSettledBlock()
    {
        string prefs = Play.NewPrefsFile();
        Play.Round(prefs);
        Play.Drop("Coal", 0, 0);
        string output = Play.Run("wait 1");
        // The two leading spaces keep this from matching the Max Height line, and the newline
        // keeps 1 from matching 10.
        Assert.Contains("  Height: 1\n", output);
        Assert.Contains("Max Height: 1\n", output);

        Play.Drop("Iron", 0, 0);
        output = Play.Run("wait 1");
        Assert.Contains("  Height: 2\n", output);
        Assert.Contains("Max Height: 2\n", output);

        // A block in its first fall does not count.
        Play.Drop("Gold", 0, 4);
        Assert.DoesNotContain("Height", Play.Run("wait 0.2"));

        // The next round starts from max height 0.
        Assert.Contains("Max Height: 0\n", Play.Run("Action_Restart"));
        Assert.DoesNotContain("Max Height", Play.Run("wait 1"));

        // The record height is saved once reached, so quitting mid-round keeps it.
        Play.Run("escape", "Action_Out");
        Play.Start(prefs);
        Assert.Equal(2f, CommonData.RecordHeight);
    }

    [Fact]
    public void FloorHitsCostLivesAndTheLastOneOpensTheLoseScreen()
    {
        string prefs = Play.NewPrefsFile();
        Play.Round(prefs);
        Play.Drop("Coal", 0, -3);
        Play.Drop("Coal", 0, -1.5f);
        Play.Run("wait 1");

        // At x 2.5 the gold misses the coal stack and reaches the floor, costing one of the 3
        // lives.
        Play.Drop("Gold", 2.5f, 0);
        string output = Play.Run("wait 1");
        Assert.Contains("Gold 2D(Clone) fell", output);
        Assert.Contains("lives lit: 2", output);

        // Three more floor hits make four in all, one more than the 3 lives the round started
        // with.
        for (int i = 0; i < 3; i++)
        {
            Play.Drop("Gold", 2.5f, 0);
            output = Play.Run("wait 1");
        }
        // Output was overwritten in the loop, so the lose screen is looked for in the last drop's
        // second and one more.
        output += Play.Run("wait 1");
        Assert.Contains("Canvas Lose: open", output);
        Assert.Contains("time: frozen", output);
        Assert.Contains("music: paused", output);
        // Two coals that touched give 10, and max height 2 at 50 a unit gives 100, so the total is
        // 110.
        Assert.Contains("Coal Score: 10", output);
        Assert.Contains("Height Score: 100", output);
        Assert.Contains("Total: 110", output);

        // Escape does not open the exit dialog over the lose screen.
        Assert.DoesNotContain("Canvas Out", Play.Run("escape"));

        // Starting from 0 points, the total becomes both the points and the record score.
        Play.Start(prefs);
        Assert.Equal(110, CommonData.Score);
        Assert.Equal(110, CommonData.RecordScore);
        Assert.Equal(2, CommonData.RecordCoals);
        Assert.Equal(2f, CommonData.RecordHeight);
    }

    [Fact]
    public void LoseScreenWeighsEachOreAndSavesTheTotalOnce()
    {
        Play.Start();
        CommonData.IsTutorialShowed = 1;
        CommonData.LivesCount = 0;
        CommonData.Score = 1000;
        CommonData.RecordDiamonds = 5;
        Play.Run("Action_Play", "Action_Play", "wait 0.2");
        // One block of every ore plus max height 2: the ore weights add up to 359 and the height
        // to 100, giving 459.
        Data.Score_Diamonds = Data.Score_Coals = Data.Score_Coppers = Data.Score_Golds = 1;
        Data.Score_Irons = Data.Score_Rubyes = Data.Score_Sapphires = Data.Score_Urans = 1;
        Data.MaxHeight = 2;

        Play.Drop("Gold", 2.5f, 0);
        string output = Play.Run("wait 3");
        Assert.Contains("Diamond Score: 100", output);
        Assert.Contains("Uran Score: 80", output);
        Assert.Contains("Total: 459", output);
        Assert.Equal(1459, CommonData.Score);
        // Diamonds stay at 5 since this round's 1 is lower, while uran rises to 1.
        Assert.Equal(5, CommonData.RecordDiamonds);
        Assert.Equal(1, CommonData.RecordUran);
        Assert.Equal(459, CommonData.RecordScore);

        // A later floor hit finds the round already saved.
        LivesController.IsFailed = true;
        Play.Run("wait 0.1");
        Assert.Equal(1459, CommonData.Score);
    }

    [Fact]
    public void RoundIsLostOnceTheFloorAndEveryBlockAreOutOfView()
    {
        Play.Round();
        // i % 3 - 1 gives x of -1, 0 and 1, with the first three blocks at y -3 and the next three
        // on top at -1.5.
        for (int i = 0; i < 6; i++) Play.Drop(Scenes.Ores[i], i % 3 - 1, i < 3 ? -3 : -1.5f);
        Play.Run("wait 2");
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Material Prefab").Length);

        // 110 seconds give the camera time to rise past the floor and the blocks.
        string output = Play.Run("wait 110");
        Assert.Contains("Floor out of view", output);
        Assert.Contains("Canvas Lose: open", output);
        Assert.Contains("lives lit: 0", output);

        // Off screen, the bottom middle block has 7 colliders around it and stays; each corner has 5
        // and is removed, and then the top middle one has 4.
        var left = GameObject.FindGameObjectsWithTag("Material Prefab");
        Assert.Equal("Coal 2D(Clone)", Assert.Single(left).name);

        // The round's total, 50 a unit of max height 2, is added to the points.
        Assert.Contains("Total: 100", output);
        Assert.Contains("Points: 100\n", Play.Run("Action_Menu", "Action_Play"));
    }

    [Fact]
    public void InRoundButtonsPauseResumeAndLeave()
    {
        Play.Round();
        string output = Play.Run("Action_Pause");
        Assert.Contains("time: frozen", output);
        Assert.Contains("music: paused", output);
        Assert.Contains("Canvas Pause: open", output);

        output = Play.Run("Action_Continue");
        Assert.Contains("time: running", output);
        Assert.Contains("music: playing", output);
        Assert.Contains("Canvas Pause: closed", output);

        output = Play.Run("escape");
        Assert.Contains("Canvas Out: open", output);
        Assert.Contains("music: paused", output);

        output = Play.Run("Action_Restart");
        Assert.Contains("scene: Game Play", output);
        Assert.Contains("time: running", output);

        Play.Run("Action_Pause");
        output = Play.Run("Action_Menu");
        Assert.Contains("scene: Menu", output);
        Assert.Contains("time: running", output);
    }
}
