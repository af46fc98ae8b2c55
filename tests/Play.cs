using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start program for a test, with PlayerPrefs in a temporary file.
/// </summary>
static class Play
{
    public static string NewPrefsFile()
    {
        return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    }

    /// <summary>
    /// A new run of the program: the scripts' static state starts empty, as in a new process.
    /// </summary>
    public static string Start(string prefsFile = null)
    {
        foreach (var field in typeof(CommonData).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
        {
            if (field.IsLiteral || field.IsInitOnly || field.DeclaringType.IsGenericTypeDefinition) continue;
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }
        Engine.PrefsFile = prefsFile ?? NewPrefsFile();
        return Game.Start();
    }

    public static string Run(params string[] commands)
    {
        var output = new StringBuilder();
        foreach (var command in commands) output.Append(Game.Run(command));
        return output.ToString();
    }

    /// <summary>
    /// A new run taken to "Game Play", with the tutorial already seen.
    /// </summary>
    public static string Round(string prefsFile = null)
    {
        Start(prefsFile);
        CommonData.IsTutorialShowed = 1;
        return Run("Action_Play", "Action_Play", "wait 0.2");
    }

    /// <summary>
    /// Drops a block of that ore from the round's own template, as a tap does for the model's ore.
    /// </summary>
    public static GameObject Drop(string ore, float x, float y)
    {
        var generator = Find("Generator").GetComponent<RectangleGenerator>();
        var template = (GameObject)typeof(RectangleGenerator).GetField(ore.ToLower() + "_Prefab").GetValue(generator);
        return UnityEngine.Object.Instantiate(template, new Vector3(x, y), Quaternion.identity);
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }
}
