// Stand-in for the Unity engine: a plain replacement, not Unity, with only the members that the
// game's scripts call and the few that a host (the start in example/, the tests) needs to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Takes a GameObject out of the scene at once, with its coroutines.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                Engine.objects.Remove(go);
                Engine.StopCoroutines(go);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject go)
            {
                go.keep = true;
            }
        }

        /// <summary>Copies a GameObject with copies of its components, placed and parented as asked.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.SetActive(false);
            foreach (Component component in source.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.awoken = clone.started = false;
                copy.Attach(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.SetParent(parent);
            copy.SetActive(source.activeSelf);
            return copy as T;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>Calls this script's method of that name, public or not, if it has one.</summary>
        internal void Send(string methodName, params object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.GetTypeArray(args), null)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            Send("OnEnable");
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the coroutine at once up to its first yield; frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (Component component in components.ToArray())
            {
                if (value)
                {
                    component.Enable();
                }
                else
                {
                    component.Send("OnDisable");
                }
            }
            if (!value)
            {
                Engine.StopCoroutines(this);
            }
        }

        /// <summary>Awake, then OnEnable, when the object is active; else both wait for SetActive(true).</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                component.Enable();
            }
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method on each script of the object, as UnitySendMessage or a UI button does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                component.Send(methodName, value == null ? new object[0] : new[] { value });
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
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

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public class Sprite : Object
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        WindowsEditor
    }

    public static class Application
    {
        /// <summary>Android, the game's target, unless the host sets another platform.</summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        /// <summary>Set by Quit, for the host to see.</summary>
        public static bool quit;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quit = true;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        /// <summary>For the host: the key counts as released in the next frame.</summary>
        public static void Release(KeyCode key)
        {
            released.Add(key);
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Sprite> loaded = new Dictionary<string, Sprite>();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        /// <summary>The Sprite for path + ".png" under Resources beside the build output, named after
        /// that path; null where there is no such file.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!loaded.TryGetValue(path, out Sprite sprite) && File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
            {
                loaded[path] = sprite = new Sprite { name = path };
            }
            return sprite;
        }
    }

    /// <summary>
    /// The host's side of the stand-in: the scene's objects, the engine clock and the frames that the
    /// Unity player runs. Not part of Unity.
    /// </summary>
    public static class Engine
    {
        /// <summary>Game time that one frame of Run takes, in seconds.</summary>
        public const double Step = 0.01;
        static double time;
        /// <summary>The objects in the scene, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();

        /// <summary>Makes a scene object holding T, with its fields set before Awake, as a scene file would.</summary>
        public static T Create<T>(string name, Action<T> fields = null) where T : Component, new()
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            T component = go.AddComponent<T>();
            fields?.Invoke(component);
            go.SetActive(true);
            return component;
        }

        /// <summary>One frame: the clock moves on; each active script gets Start once, then Update;
        /// then the coroutines whose wait is over go on.</summary>
        public static void Frame(double deltaTime)
        {
            time += deltaTime;
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    if (go.activeSelf && objects.Contains(go))
                    {
                        if (!component.started)
                        {
                            component.started = true;
                            component.Send("Start");
                        }
                        component.Send("Update");
                    }
                }
            }
            foreach (var entry in routines.ToArray())
            {
                if (time + 1e-6 >= entry.at && routines.Remove(entry))
                {
                    Resume(entry.owner, entry.routine);
                }
            }
            Input.released.Clear();
        }

        /// <summary>Runs frames for that much game time, at once.</summary>
        public static void Run(double seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / Step - 1e-6); i > 0; i--)
            {
                Frame(Step);
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
            }
        }

        internal static void StopCoroutines(GameObject go)
        {
            routines.RemoveAll(entry => entry.owner.gameObject == go);
        }
    }
}
