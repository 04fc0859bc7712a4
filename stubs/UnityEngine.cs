// Stand-in for the Unity engine (UnityEngine), not the engine itself: a plain scene in memory with
// Unity's names for what the game's scripts call, and its life cycle. Awake runs when a component is
// added to an active object or its object first becomes active, Start once before the first Update,
// Update each frame, Invoke timers on scaled time, and LoadLevel after the frame. Engine is the
// host's entry: the scene player builds scenes with these types and runs them through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object exists)
        {
            return (object)exists != null && !exists.destroyed;
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Copies a GameObject with its children and components; references inside the copied tree
        /// point to the copies, as in Unity. The copy stands at the scene root and wakes.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            // Only a GameObject can be copied in this stub, since the original is cast to one.
            // Unity also accepts a component and returns the copy of it on a copy of its object.
            GameObject copy = ((GameObject)original).Copy(copies);
            foreach (Component part in copies.Values.OfType<Component>())
            {
                for (Type type = part.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(part, Copied(field.GetValue(part), copies));
                    }
                }
            }
            copy.transform.parentT = null;
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            copy.Wake();
            return copy;
        }

        static object Copied(object value, Dictionary<Object, Object> copies)
        {
            Object part = value as Object;
            IList list = value as IList;
            if (part != null && copies.ContainsKey(part))
            {
                return copies[part];
            }
            if (list == null)
            {
                return value;
            }
            list = value is Array ? (IList)((Array)value).Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = Copied(list[i], copies);
            }
            return list;
        }

        /// <summary>
        /// The components of that type on active scene objects, in the order they were made.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            // Results come in creation order here, whereas Unity does not promise any order.
            return Engine.objects.Where(o => o.Live).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        internal bool prefab;
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }

        // Active in the scene: itself and every parent active, and not inside a prefab.
        internal bool Live
        {
            get { return active && !destroyed && (transform.parentT ? transform.parentT.gameObject.Live : !prefab); }
        }

        public void SetActive(bool value)
        {
            active = value;
            Wake();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Wake();
            return component;
        }

        internal void Wake()
        {
            if (!Live)
            {
                return;
            }
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Engine.Call(script, "Awake");
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Wake();
            }
        }

        internal GameObject Copy(Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.components.Clear();
            copies[this] = copy;
            foreach (Component component in components)
            {
                // MemberwiseClone copies every field, private and non-serialized ones included.
                // Unity copies only serialized fields, so such a field keeps its original's value
                // here where in Unity it would have its initial value.
                Component clone = (Component)component.Clone();
                MonoBehaviour script = clone as MonoBehaviour;
                if (script != null)
                {
                    script.awoken = script.started = false;
                }
                copies[component] = clone;
                copy.components.Add(clone);
            }
            copy.transform = (Transform)copies[transform];
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copies);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.timers.Add(new Engine.Timer { script = this, method = methodName, time = time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.timers.RemoveAll(t => t.script == this && t.method == methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentT; }
            set
            {
                if (parentT)
                {
                    parentT.children.Remove(this);
                }
                // The child keeps its local position, so it moves in the world with its new
                // parent; Unity's parent setter keeps the world position instead.
                parentT = value;
                if (value)
                {
                    value.children.Add(this);
                }
                gameObject.Wake();
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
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

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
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

        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Kept in memory for the run of the program.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            Engine.nextLevel = name;
        }

        public static void OpenURL(string url)
        {
            // Only logs the address; Unity opens it.
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class Material : Object
    {
        public Color color;
    }

    public class GUIText : Component
    {
        public string text;
        public Material material = new Material();
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            // Only sets the flag and plays no sound, unlike Unity, which plays the clip.
            isPlaying = true;
        }
    }

    /// <summary>
    /// The host's entry: marks prefabs, clears the scene before another is built, and runs frames.
    /// </summary>
    public static class Engine
    {
        internal class Timer
        {
            public MonoBehaviour script;
            public string method;
            public float time, rate;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Timer> timers = new List<Timer>();
        internal static string nextLevel;

        /// <summary>
        /// A prefab and its children neither wake nor update; their copies do. Mark it before
        /// adding its scripts.
        /// </summary>
        public static void Prefab(GameObject original)
        {
            original.prefab = true;
        }

        public static void Clear(string levelName)
        {
            foreach (GameObject gone in objects)
            {
                gone.destroyed = true;
                gone.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            timers.Clear();
            Application.loadedLevelName = levelName;
        }

        /// <summary>
        /// Runs one frame of the given length and returns the scene LoadLevel asked for, if any.
        /// </summary>
        public static string Frame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            List<MonoBehaviour> scripts = Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                if (Runs(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.started))
            {
                if (Runs(script))
                {
                    Call(script, "Update");
                }
            }
            foreach (Timer timer in timers.ToList())
            {
                timer.time -= Time.deltaTime;
                if (timer.time <= 0 && timers.Contains(timer))
                {
                    if (timer.rate > 0)
                    {
                        timer.time += timer.rate;
                    }
                    else
                    {
                        timers.Remove(timer);
                    }
                    Call(timer.script, timer.method);
                }
            }
            string level = nextLevel;
            nextLevel = null;
            return level;
        }

        static bool Runs(MonoBehaviour script)
        {
            return script && script.enabled && script.gameObject.Live;
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        internal static void Call(MonoBehaviour script, string method)
        {
            MethodInfo called = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                if (called != null)
                {
                    called.Invoke(script, null);
                }
            }
            catch (TargetInvocationException error)
            {
                // Only the exception's type and message are logged, whereas Unity also logs the
                // stack trace.
                Debug.Log(error.InnerException.GetType().Name + ": " + error.InnerException.Message);
            }
        }
    }
}
