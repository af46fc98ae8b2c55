// Stand-in for the Unity player's own loop (not a Unity API): the loaded scene, Awake, Start,
// Update, InvokeRepeating, messages, Destroy at the end of the frame and scene loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invoke
        {
            public MonoBehaviour behaviour;
            public string method;
            public float next, rate;
        }

        /// <summary>
        /// Where PlayerPrefs keeps its values; tests point it at a temporary file.
        /// </summary>
        public static string PrefsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "PlayerPrefs.txt");

        /// <summary>
        /// Builds a scene by name, as its scene file would; set by the start program.
        /// </summary>
        public static Action<string> BuildScene;

        /// <summary>
        /// Runs after Update each frame, where physics and the camera send their messages.
        /// </summary>
        public static Action Simulate;

        public static string SceneName { get; private set; }
        public static bool IsQuit { get; internal set; }

        /// <summary>
        /// The loaded scene's objects; a template is taken out of this list.
        /// </summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();

        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static string pendingLevel;
        internal static AsyncOperation loading;
        static bool isBuilding;

        /// <summary>
        /// Starts over as a new run of the program: no scene, time at 0, PlayerPrefs and ads unread.
        /// </summary>
        public static void Reset()
        {
            _Clear();
            SceneName = null;
            IsQuit = false;
            Time.time = 0;
            Time.timeScale = 1;
            PlayerPrefs.Reload();
            Advertisements.Advertisement.Reset();
        }

        /// <summary>
        /// The old scene's objects are destroyed; static state stays.
        /// </summary>
        public static void LoadScene(string name)
        {
            _Clear();
            SceneName = name;
            isBuilding = true;
            BuildScene(name);
            isBuilding = false;
            foreach (var gameObject in Objects.ToArray()) AwakeAll(gameObject);
        }

        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;

            var scene = Objects.ToArray();
            foreach (var behaviour in _Behaviours(scene).Where(b => !b.started))
            {
                behaviour.started = true;
                SendMessage(behaviour, "Start", null);
            }
            foreach (var behaviour in _Behaviours(scene).Where(b => b.started))
            {
                SendMessage(behaviour, "Update", null);
            }
            foreach (var invoke in invokes.ToArray())
            {
                while (!invoke.behaviour.destroyed && invoke.next <= Time.time)
                {
                    invoke.next += invoke.rate;
                    SendMessage(invoke.behaviour, invoke.method, null);
                }
            }
            if (Simulate != null) Simulate();

            // End of the frame.
            foreach (var obj in toDestroy)
            {
                var gameObject = obj as GameObject;
                obj.destroyed = true;
                if (gameObject == null) continue;
                foreach (var component in gameObject.components) component.destroyed = true;
                Objects.Remove(gameObject);
            }
            toDestroy.Clear();
            keys.Clear();
            if (loading != null)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.15f);
                if (loading.progress == 0.9f && loading.allowSceneActivation)
                {
                    loading.progress = 1;
                    pendingLevel = loading.level;
                }
            }
            if (pendingLevel != null) LoadScene(pendingLevel);
        }

        /// <summary>
        /// Calls the method of that name, public or private, on each script of the object.
        /// </summary>
        public static void SendMessage(GameObject gameObject, string method, object value)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray()) SendMessage(behaviour, method, value);
        }

        static void SendMessage(MonoBehaviour behaviour, string method, object value)
        {
            var info = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (info == null) return;
            var args = info.GetParameters().Length == 0 ? null : new[] { value };
            info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>
        /// Awake runs once for each script of an active scene object, when the scene is built.
        /// </summary>
        internal static void AwakeAll(GameObject gameObject)
        {
            if (isBuilding || !gameObject.activeSelf || !Objects.Contains(gameObject)) return;
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToArray())
            {
                behaviour.awoken = true;
                SendMessage(behaviour, "Awake", null);
            }
        }

        static IEnumerable<MonoBehaviour> _Behaviours(GameObject[] scene)
        {
            return scene.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).ToArray();
        }

        static void _Clear()
        {
            foreach (var gameObject in Objects)
            {
                gameObject.destroyed = true;
                foreach (var component in gameObject.components) component.destroyed = true;
            }
            Objects.Clear();
            invokes.Clear();
            toDestroy.Clear();
            keys.Clear();
            pendingLevel = null;
            loading = null;
        }
    }
}
