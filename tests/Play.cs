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

    public static GameObject Find(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }
}
