// Stand-in for Unity's services that the game's scripts call: Time, Input, KeyCode, PlayerPrefs (kept in
// a file between runs), Application (scenes, device language, Quit), AsyncOperation, WaitForSeconds,
// WWW (no connection outside this machine), AudioListener, AudioSource, AudioClip and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        /// <summary>
        /// GetKeyDown gives the same answer as GetKey here: true while the key is in the set. In
        /// Unity it is true only in the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();

        /// <summary>Reads what an earlier run saved: one key a line, as "key kind value".</summary>
        public static void Load(string path)
        {
            DeleteAll();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split(' ', 3);
                if (parts.Length < 3) continue;
                if (parts[1] == "int") SetInt(parts[0], int.Parse(parts[2], CultureInfo.InvariantCulture));
                else if (parts[1] == "float") SetFloat(parts[0], float.Parse(parts[2], CultureInfo.InvariantCulture));
                else SetString(parts[0], parts[2]);
            }
        }

        public static void Save(string path) => File.WriteAllLines(path, values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p =>
            p.Key + " " + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + " " + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
    }

    public enum SystemLanguage { ChineseSimplified, ChineseTraditional, English, French, German, Italian, Japanese, Portuguese, Russian, Spanish, Turkish, Unknown }

    public static class Application
    {
        static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            ["zh"] = SystemLanguage.ChineseSimplified, ["zh_tw"] = SystemLanguage.ChineseTraditional,
            ["zh_hk"] = SystemLanguage.ChineseTraditional, ["en"] = SystemLanguage.English, ["fr"] = SystemLanguage.French,
            ["de"] = SystemLanguage.German, ["it"] = SystemLanguage.Italian, ["ja"] = SystemLanguage.Japanese,
            ["pt"] = SystemLanguage.Portuguese, ["ru"] = SystemLanguage.Russian, ["es"] = SystemLanguage.Spanish,
            ["tr"] = SystemLanguage.Turkish,
        };

        /// <summary>The language of LANG (such as tr_TR.UTF-8), English where none is set.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = Environment.GetEnvironmentVariable("LANG");
                if (string.IsNullOrEmpty(lang) || lang == "C" || lang.StartsWith("C.") || lang == "POSIX") return SystemLanguage.English;
                var code = lang.Split('.', '@')[0].ToLowerInvariant();
                return languages.TryGetValue(code, out var l) || languages.TryGetValue(code.Split('_')[0], out l) ? l : SystemLanguage.Unknown;
            }
        }

        public static int loadedLevel => Engine.SceneIndex;
        public static void LoadLevel(int index) => Engine.Load(index, false);
        public static void LoadLevel(string name) => Engine.Load(Engine.IndexOf(name), false);
        public static AsyncOperation LoadLevelAsync(int index) => Engine.Load(index, true);
        public static AsyncOperation LoadLevelAsync(string name) => Engine.Load(Engine.IndexOf(name), true);
        public static void Quit() => Engine.QuitRequested = true;
    }

    public class YieldInstruction
    {
        internal virtual bool keepWaiting => false;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int index;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        internal override bool keepWaiting => !isDone;
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// A web request. It goes only to the address that WWW_BASE names (such as http://127.0.0.1:8000),
    /// keeping the path; without WWW_BASE it fails, as on a device with no network.
    /// </summary>
    public class WWW : YieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        public string error { get; }
        public bool isDone => true;

        /// <summary>
        /// The request runs to its end inside the constructor, so isDone is true at once. Unity's
        /// WWW runs in the background and is awaited by yielding it from a coroutine.
        /// </summary>
        public WWW(string url)
        {
            var local = Environment.GetEnvironmentVariable("WWW_BASE");
            if (string.IsNullOrEmpty(local)) { error = "no network"; return; }
            try
            {
                using var response = client.Send(new HttpRequestMessage(HttpMethod.Get, local.TrimEnd('/') + new Uri(url).PathAndQuery));
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) { error = e.Message; }
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioClip : Object { }

    /// <summary>Plays no sound.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
