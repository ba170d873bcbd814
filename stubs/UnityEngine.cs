// A plain stand-in for the Unity engine, which can't be had here; it is not the engine. It holds
// only the members that src/ calls, and as much of the engine's part (scenes, frames, trigger
// boxes, held keys) as lets the scripts run as they would in it. The screen and the log are text:
// a Text or an Animator parameter that changes shows on standard output, Debug.Log writes to
// standard error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies the original and its components, with their field values, under the parent.
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.components.Clear();
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.SetParent(parent);
            return copy;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            SceneManager.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag;
        internal List<Component> components = new List<Component>();

        // Every object here stands on a canvas, so its transform is a RectTransform.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<RectTransform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return SceneManager.objects.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool startCalled;
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
        }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }

    public class RectTransform : Transform
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // The keys held in this frame, by name: "a", "s", "d", "f", "escape".
        internal static HashSet<string> held = new HashSet<string>();

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        public static bool GetKey(KeyCode key)
        {
            return GetKey(key.ToString().ToLower());
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        internal static bool hasQuit;

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            if (parameters.GetValueOrDefault(name) != value)
            {
                parameters[name] = value;
                Console.WriteLine(name + " = " + value);
            }
        }
    }

    // A box of 100 by 100 units around its object's position.
    public class Collider2D : Component
    {
        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) < 100 && Math.Abs(a.y - b.y) < 100;
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;

        public void AddListener(Action call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Text : Component
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                if (value != shown)
                {
                    Console.WriteLine(shown = value);
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes by name, each built by the code that registers it.
        internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string next;

        public static void LoadScene(string name)
        {
            next = name;
        }

        // One frame: a scene load asked for earlier, Start once before the first Update, Update,
        // the trigger check, and last the objects destroyed in the frame leave the scene.
        internal static void Frame(float deltaTime)
        {
            if (next != null)
            {
                objects.Clear();
                touching.Clear();
                string name = next;
                next = null;
                scenes[name]();
            }
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour script in Scripts(objects).Where(s => !s.startCalled))
            {
                script.startCalled = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts(objects).Where(s => s.startCalled))
            {
                Send(script, "Update");
            }
            List<Collider2D> colliders = objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a.Overlaps(b))
                    {
                        touching.Remove((a, b));
                    }
                    else if (touching.Add((a, b)))
                    {
                        foreach (MonoBehaviour script in Scripts(a.gameObject))
                        {
                            Send(script, "OnTriggerEnter2D", b);
                        }
                        foreach (MonoBehaviour script in Scripts(b.gameObject))
                        {
                            Send(script, "OnTriggerEnter2D", a);
                        }
                    }
                }
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
        }

        static List<MonoBehaviour> Scripts(params IEnumerable<GameObject> of)
        {
            return of.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        // Finds the message by name, private ones included, as the engine does.
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }
    }
}
