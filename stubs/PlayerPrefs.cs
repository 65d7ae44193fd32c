// A plain stand-in for the Unity engine, not the engine: PlayerPrefs kept in PlayerPrefs.txt in the
// working directory, written on every change, so players, lives and points last from one run to the next.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> keys;

        static Dictionary<string, object> Keys
        {
            get
            {
                if (keys == null)
                {
                    keys = new Dictionary<string, object>();
                    // One key a line: its type (i or s), the key and the value, split by tabs.
                    foreach (var line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
                    {
                        var part = line.Split('\t', 3);
                        keys[part[1]] = part[0] == "i" ? int.Parse(part[2]) : part[2];
                    }
                }
                return keys;
            }
        }

        public static int GetInt(string key) => Keys.TryGetValue(key, out var value) && value is int number ? number : 0;
        public static string GetString(string key) => Keys.TryGetValue(key, out var value) && value is string text ? text : "";

        public static void SetInt(string key, int value)
        {
            Keys[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Keys[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Keys.Clear();
            Save();
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Keys.Select(k => (k.Value is int ? "i" : "s") + "\t" + k.Key + "\t" + k.Value));
        }
    }
}
