// Stand-in for the Unity engine (namespace UnityEngine), which does not run here: only the members
// that the play scripts, the example host and the tests call. Objects, PlayerPrefs and time are
// kept in memory; each outside effect prints one line, its kind in brackets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public static GameObject Find(string name) => live.Find(o => o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) EngineLoop.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T[] GetComponents<T>() where T : Component => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// In this stub every yield, whatever it yields, resumes at the end of the same frame.
        /// Unity resumes a null yield after the next frame's Update and waits out a WaitForSeconds;
        /// it also returns a Coroutine, where this returns nothing.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => EngineLoop.Resume(routine);
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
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
    }

    public class Sprite : Object
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("[sound] " + name);
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // The upper bound is left out, as Unity's int overload does.
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    public static class Screen
    {
        /// <summary>
        /// A plain settable field that reads 0 until set, where Unity's Screen.height is read-only
        /// and comes from the device.
        /// </summary>
        public static int height;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static event Action quitting;

        /// <summary>
        /// This prints the address instead of opening it, as Unity would.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);

        public static void Quit()
        {
            Console.WriteLine("[quit]");
            quitting?.Invoke();
        }
    }

    // Kept in memory for the run; a key never set reads 0.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    // Unity's frame loop, which the host drives: one RunFrame call is one frame.
    public static class EngineLoop
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<IEnumerator> endOfFrame = new List<IEnumerator>();

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Call(behaviour, "Awake");
        }

        // Runs a coroutine to its next yield; it goes on at the end of the frame.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) endOfFrame.Add(routine);
        }

        public static void Clear()
        {
            GameObject.live.Clear();
            behaviours.Clear();
            started.Clear();
            endOfFrame.Clear();
        }

        public static void PressKey(KeyCode key) => Input.down = key;

        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var behaviour in behaviours.ToArray())
                if (behaviour.enabled && started.Add(behaviour)) Call(behaviour, "Start");
            foreach (var behaviour in behaviours.ToArray())
                if (behaviour.enabled) Call(behaviour, "Update");
            var waiting = endOfFrame.ToArray();
            endOfFrame.Clear();
            foreach (var routine in waiting) Resume(routine);
            Input.down = null;
        }

        // Unity finds Awake, Start and Update by name, private or public.
        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
