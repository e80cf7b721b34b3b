// A stand-in for the Unity engine, written from the scripts' calls: the build's levels, the
// platform, the screen, saved preferences and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer,
        WindowsEditor
    }

    public static class Application
    {
        /// <summary>
        /// The build's scene names by index, set by the host.
        /// </summary>
        public static string[] levels = new string[0];

        public static int loadedLevel;

        public static string loadedLevelName;

        public static RuntimePlatform platform;

        /// <summary>
        /// Unloads the loaded scene's objects and makes that build scene the loaded one.
        /// </summary>
        public static void LoadLevel(int index) {
            Engine.Unload();
            loadedLevel = index;
            loadedLevelName = levels[index];
        }

        public static void LoadLevel(string name) {
            LoadLevel(Array.IndexOf(levels, name));
        }
    }

    /// <summary>
    /// Set by the host before a scene's scripts are created.
    /// </summary>
    public static class Screen
    {
        public static int width;

        public static int height;
    }

    /// <summary>
    /// Kept in memory; a missing key reads 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static int GetInt(string key) {
            return store.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value) {
            store[key] = value;
        }

        public static string GetString(string key) {
            return store.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value) {
            store[key] = value;
        }

        public static void Save() {
        }

        public static void DeleteAll() {
            store.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }
}
