// Stand-in for the Unity engine's static services: prefs kept in memory, scene loading over the
// in-memory scene, a clock that the caller sets, the screen, resources read from the Resources
// folder beside the program, random numbers and the keys pressed this frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> Prefs = new Dictionary<string, object>();

        public static int GetInt(string Key) {
            return Prefs.TryGetValue(Key, out object Value) && Value is int Number ? Number : 0;
        }

        public static float GetFloat(string Key) {
            return Prefs.TryGetValue(Key, out object Value) && Value is float Number ? Number : 0;
        }

        public static string GetString(string Key) {
            return Prefs.TryGetValue(Key, out object Value) && Value is string Text ? Text : "";
        }

        public static void SetInt(string Key, int Value) {
            Prefs[Key] = Value;
        }

        public static void SetFloat(string Key, float Value) {
            Prefs[Key] = Value;
        }

        public static void SetString(string Key, string Value) {
            Prefs[Key] = Value;
        }

        public static void DeleteAll() {
            Prefs.Clear();
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";

        /// <summary>
        /// Folder of the game's data; the environment variable UNITY_DATA_PATH chooses it.
        /// </summary>
        public static string dataPath = Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "GameData");

        /// <summary>
        /// Unloads every object that DontDestroyOnLoad did not keep, then names the new scene.
        /// </summary>
        public static void LoadLevel(string Name) {
            foreach (GameObject Objt in GameObject.Scene.Where(G => !G.KeptOnLoad && G.transform.parent == null).ToList()) {
                Object.DestroyImmediate(Objt);
            }

            loadedLevelName = Name;
        }
    }

    public static class Time
    {
        public static float time;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    public static class Resources
    {
        /// <summary>
        /// Loads the file at Resources/Path (any extension) beside the program, named after it.
        /// </summary>
        public static T Load<T>(string ResourcePath) where T : Object, new() {
            string Folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(ResourcePath));
            string Name = Path.GetFileName(ResourcePath);

            if (!Directory.Exists(Folder) || !Directory.GetFiles(Folder, Name + ".*").Any()) {
                return null;
            }

            return new T { name = Name };
        }

        /// <summary>Every object of the type, inactive ones included.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object {
            return GameObject.Scene.Cast<Object>().Concat(GameObject.Scene.SelectMany(G => G.Components)).OfType<T>().ToArray();
        }
    }

    public static class Random
    {
        static readonly System.Random Generator = new System.Random();

        public static int Range(int Min, int Max) {
            return Max > Min ? Generator.Next(Min, Max) : Min;
        }
    }

    public static class Input
    {
        /// <summary>The keys and buttons that went down this frame.</summary>
        public static readonly HashSet<string> KeysDown = new HashSet<string>();

        public static bool GetKeyDown(string Name) {
            return KeysDown.Contains(Name);
        }
    }
}
