// Stand-in for the Unity engine's services: Time (simulated, never the wall clock), Debug,
// Application, PlayerPrefs (kept in one file under persistentDataPath), Resources (the host's
// prefab table), coroutine yield instructions and UnityEngine.SceneManagement.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        private static float scale = 1f;

        public static float timeScale
        {
            get => scale;
            set => scale = Math.Max(0f, value);
        }

        /// <summary>
        /// In this stub this is always the engine's frame length and cannot be set. In Unity,
        /// fixedDeltaTime is a settable interval that does not depend on the frame rate.
        /// </summary>
        public static float fixedDeltaTime => Engine.FrameTime;

        /// <summary>The frame's scaled length; inside FixedUpdate, the fixed step.</summary>
        public static float deltaTime => Engine.inFixedStep ? fixedDeltaTime : Engine.FrameTime * scale;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; }

        /// <summary>
        /// This stub only prints the address to the console; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    /// <summary>Typed values by key, loaded from persistentDataPath/PlayerPrefs.json at start and written by Save.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        internal static void Load()
        {
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            var saved = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath));
            foreach (var (key, typed) in saved)
            {
                values[key] = typed[0] switch
                {
                    "int" => int.Parse(typed[1], CultureInfo.InvariantCulture),
                    "float" => float.Parse(typed[1], CultureInfo.InvariantCulture),
                    _ => typed[1],
                };
            }
        }

        public static void Save()
        {
            var saved = new SortedDictionary<string, string[]>(StringComparer.Ordinal);
            foreach (var (key, value) in values)
            {
                saved[key] = value switch
                {
                    int i => new[] { "int", i.ToString(CultureInfo.InvariantCulture) },
                    float f => new[] { "float", f.ToString("R", CultureInfo.InvariantCulture) },
                    _ => new[] { "string", (string)value },
                };
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(saved, new JsonSerializerOptions { WriteIndented = true }));
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Resources
    {
        /// <summary>The prefab the host's table names, built once; null for an unknown name.</summary>
        public static Object Load(string path) => Engine.LoadAsset(path);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time) => seconds = time;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal string methodName;
        internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal object waitFor;
        internal int yieldFrame;
        internal float yieldTime, yieldUnscaled;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int framesLeft = 2;

        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);

        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

        /// <summary>Progress advances over the next frames; the scene loads at the end of the last one.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadSceneAsync(sceneName);
    }
}
