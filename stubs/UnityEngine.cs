// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): only the members the
// game's scripts call, plus Engine, where the start program registers its scenes and runs frames.
// Nothing is drawn or heard: what would show is printed, one line an event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop. Each frame: a requested scene loads, new scripts Start, every script
    /// Updates, due coroutines go on, destroyed objects go, then the clock moves one frame on.
    /// </summary>
    public static class Engine
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, (string name, Action build)> scenes =
            new Dictionary<string, (string, Action)>(StringComparer.OrdinalIgnoreCase);
        static (string name, Action build)? next;
        static List<Component> waking;
        internal static string activeScene;
        internal static double now;

        public static void RegisterScene(string name, Action build) => scenes[name] = (name, build);

        /// <summary>Runs frames until that much game time has passed, at least one.</summary>
        public static void Run(double seconds)
        {
            double end = now + seconds;
            do Frame(); while (now < end - 1e-6);
        }

        static void Frame()
        {
            if (next is { } scene)
            {
                next = null;
                foreach (var o in objects.Where(o => !o.kept).ToList()) Remove(o);
                waking = new List<Component>();
                scene.build();
                activeScene = scene.name;
                Console.WriteLine("scene " + scene.name);
                var woken = waking;
                waking = null;
                foreach (var c in woken) Call(c, "Awake");
            }
            foreach (var b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            // Start and Update run on every script even when enabled is false, unlike Unity, which
            // calls neither on a disabled behaviour.
            foreach (var b in Scripts().Where(b => b.started)) Call(b, "Update");
            foreach (var r in routines.Where(r => now >= r.due - 1e-5).ToList()) Step(r);
            foreach (var o in objects.Where(o => o.destroyed).ToList()) Remove(o);
            // Every frame lasts exactly 1/targetFrameRate, or 1/60 s when none is set, unlike
            // Unity, where deltaTime is measured.
            Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            now += Time.deltaTime;
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Remove(GameObject o)
        {
            objects.Remove(o);
            routines.RemoveAll(r => r.owner.gameObject == o);
        }

        internal static void LoadScene(string name)
        {
            if (scenes.TryGetValue(name, out var scene)) next = scene;
            else Error($"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
        }

        /// <summary>A component comes to life: at once, or once the scene being built stands.</summary>
        internal static void Born(Component c)
        {
            if (waking != null) waking.Add(c);
            else Call(c, "Awake");
        }

        /// <summary>Calls the script's method of that name if it has one; says whether it had.</summary>
        internal static bool Call(Component c, string method)
        {
            var m = c.GetType().GetMethod(method, Any, Type.EmptyTypes);
            try
            {
                m?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Error(e.InnerException);
            }
            return m != null;
        }

        internal static void StartCoroutine(MonoBehaviour owner, string method)
        {
            var r = new Routine { owner = owner, body = (IEnumerator)owner.GetType().GetMethod(method, Any).Invoke(owner, null) };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Error(e);
                more = false;
            }
            if (more) r.due = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
            else routines.Remove(r);
        }

        internal static void Error(Exception e) => Error($"{e.GetType().Name}: {e.Message}");

        internal static void Error(string message) => Console.WriteLine("error " + message);
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject can be destroyed in this stub: a component throws
        /// InvalidCastException, unlike Unity, which removes the component.
        /// </summary>
        public static void Destroy(Object obj) => ((GameObject)obj).destroyed = true;

        /// <summary>
        /// A component throws InvalidCastException in this stub, unlike Unity, which keeps the
        /// component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        /// <summary>
        /// The Transform is not in components, so GetComponent&lt;Transform&gt;() gives null and
        /// show lists no Transform, unlike Unity, where every object has it as a component.
        /// </summary>
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

        /// <summary>
        /// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Born(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (var c in GetComponents<MonoBehaviour>()) received |= Engine.Call(c, methodName);
            if (!received) Engine.Error($"SendMessage {methodName} has no receiver!");
        }
    }

    public class Component : Object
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
        internal bool started;

        public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Place and turn; Translate and Rotate work in the object's own space.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    /// <summary>An orthographic camera looking along +z, not turned.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5, aspect = 9f / 16;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var c = transform.position;
            return new Vector3((position.x - c.x) / (2 * orthographicSize * aspect) + 0.5f,
                (position.y - c.y) / (2 * orthographicSize) + 0.5f, position.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var c = transform.position;
            return new Vector3(c.x + (position.x - 0.5f) * 2 * orthographicSize * aspect,
                c.y + (position.y - 0.5f) * 2 * orthographicSize, c.z + position.z);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool loop;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where a source that isn't looping stops
        /// at the end of its clip.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"sound {gameObject.name} play");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine($"sound {gameObject.name} stop");
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            Console.WriteLine($"anim {gameObject.name} {name} {value}");
        }
    }

    public class Sprite : Object
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Time
    {
        public static float time => (float)Engine.now;

        public static float deltaTime { get; internal set; } = 1f / 60;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        public static void OpenURL(string url) => Console.WriteLine("url " + url);
    }

    /// <summary>The device's reading: a phone lying flat face up until the start program tilts it.</summary>
    public static class Input
    {
        /// <summary>
        /// A writable field in this stub, unlike Unity's read-only property, so the start program
        /// can set the tilt.
        /// </summary>
        public static Vector3 acceleration = new Vector3(0, 0, -1);
    }

    /// <summary>Saved ints, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log " + message);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Loads at the start of the next frame; names match ignoring case.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
