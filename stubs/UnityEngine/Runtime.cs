// Stand-in for Unity's Time, Input, Application, AsyncOperation and Debug.
using System;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Scaled game time: it stands still while timeScale is 0.
        /// </summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.IsQuit = true;
        }

        /// <summary>
        /// The scene changes at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Engine.loading = new AsyncOperation { level = name };
            return Engine.loading;
        }
    }

    public class AsyncOperation
    {
        internal string level;

        /// <summary>
        /// Grows each frame up to 0.9, then reaches 1 when the scene is activated.
        /// </summary>
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
