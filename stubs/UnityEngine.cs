// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), not the
// engine itself: only the members that src/ calls, behaving as the engine does for them, and Engine,
// the entry through which the host (example/) lays out scenes and drives frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's state and frame loop. A frame runs Start for the behaviours that have not started,
    /// Update for those that have, then the Invokes and coroutine waits that are due in scaled time,
    /// and ends with the scene load asked for during it.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 30;
        /// <summary>Set by the host: creates the named scene's objects and fills their fields.</summary>
        public static Action<string> LayOut;
        public static string Scene { get; private set; }
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly SortedDictionary<string, int> Prefs = new SortedDictionary<string, int>(StringComparer.Ordinal);
        /// <summary>What was played, opened and shown, in order.</summary>
        public static readonly List<string> Record = new List<string>();
        public static readonly List<string> Banners = new List<string>();
        /// <summary>The ads that are loaded and ready to show.</summary>
        public static readonly HashSet<string> Ready = new HashSet<string>();
        public static bool Quit { get; internal set; }
        static readonly List<(double due, Action run)> timers = new List<(double, Action)>();
        static double clock;
        static string pending;
        static bool laying;

        public static void Reset()
        {
            Objects.Clear(); Prefs.Clear(); Record.Clear(); Banners.Clear(); Ready.Clear(); timers.Clear();
            Scene = pending = null;
            Quit = false;
            clock = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
        }

        /// <summary>Drops the loaded scene, its Invokes and coroutines, lays out the named one and wakes it.</summary>
        public static void Load(string scene)
        {
            Objects.Clear();
            timers.Clear();
            Scene = scene;
            pending = null;
            laying = true;
            LayOut(scene);
            laying = false;
            foreach (var o in Objects.ToList())
                if (o.activeSelf) Wake(o);
        }

        public static void Frame()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            foreach (var b in Live())
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (var b in Live())
                if (b.started && Live(b)) Call(b, "Update");
            var due = timers.Where(t => t.due <= clock + 1e-6).ToList();
            timers.RemoveAll(due.Contains);
            foreach (var t in due) t.run();
            if (pending != null) Load(pending);
        }

        static List<MonoBehaviour> Live() => Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(Live).ToList();

        static bool Live(MonoBehaviour b) => b.gameObject.activeSelf && b.enabled;

        internal static void RequestLoad(string scene) => pending = scene;

        internal static void Schedule(float delay, Action run) => timers.Add((clock + delay, run));

        /// <summary>Runs a coroutine to its next yield and schedules the rest after its wait.</summary>
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                Schedule((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(routine));
        }

        internal static void Wake(GameObject o)
        {
            if (laying) return;
            foreach (var b in o.GetComponents<MonoBehaviour>())
                if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
        }

        /// <summary>Calls the named method, of any access, with the value where it takes one.</summary>
        internal static void Call(object target, string method, object value = null)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.Wake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls the named method on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in GetComponents<MonoBehaviour>()) Engine.Call(b, methodName, value);
        }

        /// <summary>An active object of the loaded scene with the tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.active && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method after the given scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.Schedule(time, () => Engine.Call(this, methodName));

        /// <summary>Runs the coroutine to its first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Holds position and rotation; rotations are only copied here, so Translate moves along the world axes.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        /// <summary>Moves current toward target by at most maxDistanceDelta, never past it.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta) return target;
            float k = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public class Renderer : Component
    {
        Material shared;
        public Material material => shared ??= new Material();
    }

    /// <summary>Keeps the texture offsets set on it, to be shown.</summary>
    public class Material
    {
        readonly Dictionary<string, Vector3> offsets = new Dictionary<string, Vector3>();

        public void SetTextureOffset(string name, Vector3 value) => offsets[name] = value;
        public Vector3 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : default;
    }

    public class Animator : Behaviour { }

    public class Collider : Component { }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Engine.Record.Add("played " + gameObject.name);
        public void PlayOneShot(AudioClip clip) => Engine.Record.Add("played " + clip.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        /// <summary>The frame's time times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        /// <summary>Scaled time since the start.</summary>
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue = 0) => Engine.Prefs.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Engine.Prefs[key] = value;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Record.Add("opened " + url);

        public static void Quit()
        {
            Engine.Record.Add("quit");
            Engine.Quit = true;
        }

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    /// <summary>Writes to the trace output, as the engine writes to the device log, not to the screen.</summary>
    public static class Debug
    {
        public static void Log(object message) => System.Diagnostics.Trace.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        float fill = 1;
        /// <summary>Kept between 0 and 1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
