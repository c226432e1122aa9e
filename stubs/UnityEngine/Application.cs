// Stand-in for the Unity engine: scene loading, saved settings, assets and time.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>The scene is built at the end of the frame; an unknown name loads nothing.</summary>
        public static void LoadLevel(string name) => Host.nextScene = name;

        public static void LoadLevel(int index) => LoadLevel(Host.scenes[index].name);

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Host.QuitRequested = true;
        }
    }

    /// <summary>Kept in memory for the run; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void Save() { }
    }

    /// <summary>The assets that the host registered, by path.</summary>
    public static class Resources
    {
        public static Object Load(string path, System.Type type) =>
            Host.assets.TryGetValue(path, out var asset) && type.IsInstanceOfType(asset) ? asset : null;

        public static T[] LoadAll<T>(string path) where T : Object =>
            Host.assets.Where(a => a.Key.StartsWith(path + "/")).Select(a => a.Value).OfType<T>().ToArray();
    }

    public static class Time
    {
        /// <summary>Scaled time since the start.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
