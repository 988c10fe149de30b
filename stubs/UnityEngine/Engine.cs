// Stand-in for the Unity engine: time, input, screen, settings, application, audio, GUI and JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public enum KeyCode { Escape, I, B }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static Dictionary<int, Vector2> touches = new Dictionary<int, Vector2>();

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        public static Touch GetTouch(int index) => new Touch { position = touches[index] };
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920×1080 here, unlike Unity, where Screen gives the current window or display
        /// size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Kept in a file under persistentDataPath, written on every change.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, double> prefs;
        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");
        static Dictionary<string, double> Prefs => prefs ??= File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, double>>(File.ReadAllText(FilePath)) : new Dictionary<string, double>();

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static int GetInt(string key) => (int)GetFloat(key);
        public static float GetFloat(string key) => Prefs.TryGetValue(key, out double value) ? (float)value : 0;
        public static void SetInt(string key, int value) => SetFloat(key, value);

        public static void SetFloat(string key, float value)
        {
            Prefs[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
        }
    }

    public enum ThreadPriority { Low, BelowNormal, Normal, High }

    public static class Application
    {
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "survival-game");
        public static ThreadPriority backgroundLoadingPriority;

        public static void LoadLevelAsync(string name) => Host.LoadScene(name);
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
        public static void Quit() => Host.quit = true;
    }

    /// <summary>
    /// A blank placeholder: a name and a length in seconds.
    /// </summary>
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        /// <summary>
        /// Play only sets the flag, and it never turns false, unlike Unity, where isPlaying goes
        /// false when a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
    }

    public class Camera : Component { }

    public class Canvas : Component
    {
        public Camera worldCamera;
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // Ignores the camera and the rect's rotation and scale and always returns true, unlike
            // Unity, which can return false when the point misses the rectangle's plane.
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
        public bool isTrigger;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForFixedUpdate { }

    public class WaitForEndOfFrame { }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }
}
