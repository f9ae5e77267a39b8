// Stand-in for the Unity engine, which cannot run here. It holds only the members that Levels,
// Bus_Selection, btnoffscmain and the example host call, under Unity's names. Engine is the part
// of Unity that a script never sees: it runs the frames of the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class Sprite
    {
    }

    public class GameObject
    {
        List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// The name only tells the scene's objects apart for a reader; nothing here looks it up.
        /// </summary>
        public GameObject(string name)
        {
        }

        public bool activeInHierarchy
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// As in a scene, the fields are wired after this and before Awake, so Awake is left to the
        /// first frame that Engine runs.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Saved progress, kept in memory. A missing key reads 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The scene that LoadLevel was last asked for, or null while none was.
        /// </summary>
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("LoadLevel " + name);
        }
    }

    /// <summary>
    /// Stand-in only: the engine's player loop. NewScene empties the scene before a host builds one;
    /// Run plays frames of 0.02 s. A frame first calls Awake and then Start on every behaviour added
    /// since the last frame, as a scene load does, then Update on each, then advances game time by
    /// the frame times Time.timeScale and calls every Invoke that has come due, by its method's name.
    /// </summary>
    public static class Engine
    {
        const float frame = 0.02f;
        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static int started;
        static List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static double time;

        public static void NewScene()
        {
            behaviours.Clear();
            invokes.Clear();
            started = 0;
            Application.loadedLevelName = null;
        }

        /// <summary>
        /// Plays the frames of this many seconds, at least one. Frames are counted in real time, so a
        /// timeScale of 0 stops game time and every Invoke but not the frames.
        /// </summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / frame));
            for (int f = 0; f < frames; f++)
            {
                int count = behaviours.Count;
                for (int i = started; i < count; i++)
                {
                    Call(behaviours[i], "Awake");
                }
                for (int i = started; i < count; i++)
                {
                    Call(behaviours[i], "Start");
                }
                started = count;
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    Call(behaviour, "Update");
                }
                time += frame * Time.timeScale;
                foreach (var invoke in invokes.FindAll(x => x.due <= time))
                {
                    invokes.Remove(invoke);
                    Call(invoke.target, invoke.method);
                }
            }
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay)
        {
            invokes.Add((target, method, time + delay));
        }

        static void Call(MonoBehaviour target, string method)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (found != null)
            {
                found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public Image image;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.Write("Analytics " + customEventName);
            foreach (KeyValuePair<string, object> parameter in eventData)
            {
                Console.Write(" \"" + parameter.Key + "\"=" + parameter.Value);
            }
            Console.WriteLine();
        }
    }
}
