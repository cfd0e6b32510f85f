// Stand-in for the Unity engine (UnityEngine), not Unity: only the members that src/ and the example host use.
// Scene is this stand-in's own: the host's handle on the loaded scene and on one frame of the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        /// <summary>
        /// Only sets the flag, so no Awake or OnEnable runs and a parent's state is never
        /// consulted, unlike Unity, where activation runs them and an inactive parent hides its
        /// children.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake is not called here but on the next Scene.Frame; Unity calls it during AddComponent
        /// on an active object.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition, localScale = new Vector3(1, 1, 1);

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Only adds to the parent's list, so an old parent keeps the child and no parent link is
        /// stored, unlike Unity.
        /// </summary>
        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public IEnumerator steps;
            public string name;
            public float wait;
        }

        readonly List<Routine> routines = new List<Routine>();
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(string methodName) => Begin((IEnumerator)Method(methodName).Invoke(this, null), methodName);
        public void StartCoroutine(IEnumerator routine) => Begin(routine, null);

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(r => r.name == methodName);
        }

        void Begin(IEnumerator steps, string name)
        {
            Routine routine = new Routine { steps = steps, name = name };
            routines.Add(routine);
            if (!Step(routine))
                routines.Remove(routine);
        }

        // Runs the routine to its next yield; false when it has ended.
        static bool Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return false;
            routine.wait = (routine.steps.Current as WaitForSeconds)?.seconds ?? 0;
            return true;
        }

        MethodInfo Method(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        internal void Call(string method)
        {
            Method(method)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal void RunCoroutines()
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.wait > 0 && (routine.wait -= Time.deltaTime) > 0)
                    continue;
                if (!Step(routine))
                    routines.Remove(routine);
            }
        }
    }

    // This stand-in's own, not Unity's.
    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // One frame: Awake on each new behaviour of an active object, then Start, Update and the coroutines.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            // Behaviours on inactive objects are skipped, so their coroutines pause and resume on
            // reactivation; Unity stops them when the object is deactivated.
            List<MonoBehaviour> live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b.enabled))
                behaviour.Call("Update");
            foreach (MonoBehaviour behaviour in live)
                behaviour.RunCoroutines();
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 zero;
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public class AsyncOperation
    {
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // What the game asked of the engine ("LoadLevel Level3", "Quit"), for the host to carry out.
        public static readonly List<string> calls = new List<string>();

        static void Call(string call)
        {
            calls.Add(call);
            Debug.Log(call);
        }

        /// <summary>
        /// Only records and logs the request; Unity loads the scene.
        /// </summary>
        public static void LoadLevel(int index) => Call("LoadLevel " + index);
        public static void LoadLevel(string name) => Call("LoadLevel " + name);

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Call("LoadLevel " + name);
            return new AsyncOperation();
        }

        public static void OpenURL(string url) => Call("OpenURL " + url);
        public static void Quit() => Call("Quit");
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory for this process only; Unity saves them to disk.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime, timeScale = 1;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // The keys that went down and up this frame, set by the host.
        public static KeyCode down, up;

        public static bool GetKeyDown(KeyCode key) => key == down;
        public static bool GetKeyUp(KeyCode key) => key == up;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            // isPlaying is never cleared, unlike Unity, where it turns false when the clip ends.
            isPlaying = true;
            Debug.Log("Playing " + name);
        }
    }
}
