// Plain stand-in for the Unity engine, not the engine: only the members the game's scripts call,
// plus Host, which plays the player's part (objects, components, held keys, a frame loop).
// Nothing is rendered and no scene is really loaded: scene loads, URLs, quit, ads and sounds go
// to Host.Events, and the GUI labels of the last frame to Host.Labels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.1f;
        public static readonly List<string> Events = new List<string>();
        public static readonly List<string> Labels = new List<string>();
        public static readonly HashSet<string> HeldKeys = new HashSet<string>();
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, double due)> routines = new List<(IEnumerator, double)>();
        static double clock;

        /// <summary>Drops the scene's objects and coroutines, as a scene load does; the rest stays.</summary>
        public static void NewScene()
        {
            Objects.Clear(); routines.Clear(); Labels.Clear();
        }

        /// <summary>Empties the scene and the recorded effects, and sets time and saved prefs back.</summary>
        public static void Reset()
        {
            NewScene();
            Events.Clear(); HeldKeys.Clear();
            clock = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            PlayerPrefs.values.Clear();
            AppodealAds.Unity.Api.Appodeal.Reset();
        }

        /// <summary>Runs frames for the given unscaled seconds (at least one frame).</summary>
        public static void Run(float seconds = FrameTime)
        {
            for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / FrameTime)); i++)
                Frame();
        }

        static void Frame()
        {
            clock += FrameTime * Time.timeScale;
            foreach (MonoBehaviour script in Live())
            {
                if (!script.started) { script.started = true; Call(script, "Start"); }
                Call(script, "Update");
            }
            foreach (var waiting in routines.ToList())
                if (waiting.due <= clock + 1e-6) { routines.Remove(waiting); Resume(waiting.routine); }
            Labels.Clear();
            // Unity may call OnGUI several times a frame, once per GUI event; this loop calls it
            // once, after Update and the coroutines.
            foreach (MonoBehaviour script in Live())
                Call(script, "OnGUI");
        }

        static List<MonoBehaviour> Live()
        {
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(s => s.enabled).ToList();
        }

        static void Call(MonoBehaviour script, string name)
        {
            script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, null);
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    public class Object { }

    public class GameObject : Object
    {
        public readonly string name;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name, bool active = true)
        {
            this.name = name;
            activeSelf = active;
            Host.Objects.Add(this);
        }

        /// <summary>
        /// Only flips the flag; Unity's SetActive also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake and OnEnable as AddComponent adds a script; this stub calls
            // neither, and a script's first call is Start on the next frame.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object { public GameObject gameObject; }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield now; the frame loop resumes it later.</summary>
        public void StartCoroutine(IEnumerator routine) { Host.Resume(routine); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioSource : Behaviour
    {
        public void Play() { Host.Events.Add("sound " + gameObject.name); }
    }

    public static class AudioListener { public static bool pause; }

    public class Font : Object { }

    public struct Color { }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public class GUIStyle { public int fontSize; }

    public class GUISkin
    {
        public Font font;
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public static Color color;
        public static int depth;
        public static GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text)
        {
            Host.Labels.Add("(" + position.x + ", " + position.y + ") " + text);
        }
    }

    public static class Time { public static float timeScale = 1; }

    public static class Input
    {
        /// <summary>
        /// Any name not held gives false here; Unity throws for a key name it does not know.
        /// </summary>
        public static bool GetKey(string name) { return Host.HeldKeys.Contains(name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key) { return values.TryGetValue(key, out string value) ? value : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
    }

    public static class Application
    {
        public static void Quit() { Host.Events.Add("quit"); }
        public static void OpenURL(string url) { Host.Events.Add("url " + url); }
        public static void LoadLevel(string name) { Host.Events.Add("scene " + name); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Host.Events.Add("scene " + sceneBuildIndex); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
