using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game from typed commands and tells what changed on screen.
/// </summary>
public static class Game
{
    /// <summary>
    /// Seconds of game time a frame, at time scale 1.
    /// </summary>
    public const float Step = 0.02f;

    static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
    static bool sceneLoaded;

    /// <summary>
    /// A new run of the program: it loads "Menu" and runs its first frame.
    /// </summary>
    public static string Start()
    {
        Engine.Reset();
        Engine.BuildScene = name =>
        {
            sceneLoaded = true;
            Scenes.Build(name);
        };
        Engine.Simulate = World.Step;
        shown.Clear();
        Engine.LoadScene("Menu");
        var output = new StringBuilder();
        _Frame(output);
        return output.ToString();
    }

    /// <summary>
    /// A button handler's name presses it; "escape" presses Escape; "wait S" runs S seconds of frames.
    /// </summary>
    public static string Run(string command)
    {
        var output = new StringBuilder();
        var words = command.Trim().Split(' ');
        if (words[0] == "wait" && words.Length == 2)
        {
            int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Step);
            for (int i = 0; i < frames && !Engine.IsQuit; i++) _Frame(output);
        }
        else if (words[0] == "escape")
        {
            Engine.PressKey(KeyCode.Escape);
            _Frame(output);
        }
        else if (!_Press(words[0]))
        {
            return "  no such command here: " + command + "\n";
        }
        else if (!Engine.IsQuit)
        {
            _Frame(output);
        }

        // A new scene runs its Start before it is shown.
        if (sceneLoaded && !Engine.IsQuit) _Frame(output);
        if (Engine.IsQuit) output.Append("  quit\n");
        if (Engine.SceneName == "Game Play")
            output.Append(RectangleGenerator.materialModel ? "  model " + RectangleGenerator.materialModel.name + " at " + Format(RectangleGenerator.materialModel.transform.position) + "\n" : "  no model\n");
        return output.ToString();
    }

    public static string Format(Vector3 position)
    {
        return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", position.x, position.y);
    }

    /// <summary>
    /// Calls the handler on the scene object that has it, as a button press does.
    /// </summary>
    static bool _Press(string handler)
    {
        if (!handler.StartsWith("Action_")) return false;
        foreach (var behaviour in Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            var method = behaviour.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
            if (method == null) continue;
            method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            return true;
        }
        return false;
    }

    static void _Frame(StringBuilder output)
    {
        World.Events.Clear();
        sceneLoaded = false;
        Engine.Frame(Step);
        foreach (var line in World.Events) output.Append("  " + line + "\n");

        // Sound effects are short: each one ends within the frame it started in.
        foreach (var sound in Engine.Objects.Select(o => o.GetComponent<AudioSource>()).Where(s => s != null && s.isPlaying && s.gameObject.tag != "PlumbersRag"))
        {
            output.Append("  sound " + sound.name + "\n");
            sound.Stop();
        }

        // A scene that has just loaded is shown once its scripts have started.
        if (sceneLoaded)
        {
            shown.Clear();
            return;
        }

        foreach (var item in _Screen())
        {
            string last;
            if (shown.TryGetValue(item.Key, out last) && last == item.Value) continue;
            shown[item.Key] = item.Value;
            output.Append("  " + item.Key + ": " + item.Value + "\n");
        }
    }

    /// <summary>
    /// What a player sees: scene, time, labels, canvases, lit lives, music, progress, icons and grey blocks.
    /// </summary>
    static IEnumerable<KeyValuePair<string, string>> _Screen()
    {
        var screen = new List<KeyValuePair<string, string>>();
        Action<string, object> add = (key, value) => screen.Add(new KeyValuePair<string, string>(key, string.Format(CultureInfo.InvariantCulture, "{0:0.##}", value)));
        add("scene", Engine.SceneName);
        add("time", Time.timeScale == 0 ? "frozen" : "running");
        int lit = 0, grey = 0;
        foreach (var gameObject in Engine.Objects)
        {
            var text = gameObject.GetComponent<Text>();
            var image = gameObject.GetComponent<Image>();
            var renderer = gameObject.GetComponent<Renderer>();
            if (text != null) add(gameObject.name, text.text);
            if (gameObject.name.StartsWith("Canvas ")) add(gameObject.name, gameObject.activeSelf ? "open" : "closed");
            if (gameObject.name.StartsWith("Life ") && image.color.r == 1) lit++;
            if (gameObject.name.EndsWith(" Icon")) add(gameObject.name, image.transform.localScale.x > 1 ? "pulsing" : "still");
            if (gameObject.name == "Progress Bar") add("progress", image.fillAmount);
            if (gameObject.tag == "PlumbersRag") add("music", gameObject.GetComponent<AudioSource>().isPlaying ? "playing" : "paused");
            if (renderer != null && renderer.material.color.r < 1) grey++;
        }
        if (Engine.Objects.Any(o => o.name.StartsWith("Life "))) add("lives lit", lit);
        if (Engine.SceneName == "Game Play") add("grey blocks", grey);
        return screen;
    }
}

public static class Program
{
    static void Main()
    {
        Console.Write(Game.Start());
        string line;
        while (!Engine.IsQuit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            Console.Write(Game.Run(line));
        }
    }
}
