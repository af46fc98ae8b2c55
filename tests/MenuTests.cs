/*
 * Drives the menu scene: the title letters falling into place with their one-time landing sounds,
 * and the Escape, Continue, Play and Out controls with the time, canvas, scene and quit states
 * they print.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TitleLettersSoundOnFirstLandingAndR2RevealsBc()
    {
        Play.Start();
        string output = Play.Run("wait 1.5");

        Assert.Contains("R2 rests at", output);
        Assert.Contains("sound Orb Sound", output);
        Assert.True(Play.Find("bc").activeSelf);

        // bc lands on R2: R2's second landing is silent, bc plays the click.
        string afterBc = output.Substring(output.IndexOf("bc rests at"));
        Assert.Contains("sound Click Sound", afterBc);
        Assert.DoesNotContain("Orb Sound", afterBc);

        // A second landing of bc plays nothing.
        Engine.SendMessage(Play.Find("bc"), "OnCollisionEnter2D", new Collision2D());
        Assert.False(GameObject.FindGameObjectWithTag("Click Sound").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void MenuButtonsPauseContinueQuitAndPlay()
    {
        Play.Start();

        string output = Play.Run("escape");
        Assert.Contains("time: frozen", output);
        Assert.Contains("Canvas Out: open", output);

        output = Play.Run("Action_Continue");
        Assert.Contains("time: running", output);
        Assert.Contains("Canvas Out: closed", output);

        Assert.Contains("scene: Middle Scene", Play.Run("Action_Play"));

        // Each Play.Start without a file takes a fresh temporary prefs file, so this run starts
        // from defaults.
        Play.Start();
        Assert.Contains("quit", Play.Run("Action_Out"));
        Assert.True(Engine.IsQuit);
    }
}
