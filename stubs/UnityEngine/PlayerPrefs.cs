// Stand-in for Unity's PlayerPrefs: the values are kept in the text file Engine.PrefsFile.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        /// <summary>
        /// Read from the file on first use; a line is "type tab key tab value".
        /// </summary>
        static Dictionary<string, object> _Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (!File.Exists(Engine.PrefsFile)) return values;
            foreach (var line in File.ReadAllLines(Engine.PrefsFile))
            {
                var parts = line.Split('\t');
                if (parts[0] == "i") values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                if (parts[0] == "f") values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                if (parts[0] == "s") values[parts[1]] = parts[2];
            }
            return values;
        }

        /// <summary>
        /// Drops what is held in memory, as a restart of the program does.
        /// </summary>
        internal static void Reload()
        {
            values = null;
        }

        public static void SetInt(string key, int value) { _Values()[key] = value; }
        public static void SetFloat(string key, float value) { _Values()[key] = value; }
        public static void SetString(string key, string value) { _Values()[key] = value; }

        public static int GetInt(string key)
        {
            object value;
            return _Values().TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return _Values().TryGetValue(key, out value) && value is float ? (float)value : 0f;
        }

        public static string GetString(string key)
        {
            object value;
            return _Values().TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static bool HasKey(string key) { return _Values().ContainsKey(key); }
        public static void DeleteKey(string key) { _Values().Remove(key); }
        public static void DeleteAll() { _Values().Clear(); }

        /// <summary>
        /// Only this call writes the file, so values set without it are lost at Reload; Unity also
        /// writes PlayerPrefs to disk by itself when the application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Engine.PrefsFile)));
            File.WriteAllLines(Engine.PrefsFile, _Values().Select(pair =>
                (pair.Value is int ? "i" : pair.Value is float ? "f" : "s") + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
        }
    }

    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string message) : base(message) { }
    }
}
