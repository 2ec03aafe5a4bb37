// Stand-in for the Unity engine (UnityEngine), which these machines lack. It is not the engine:
// it holds only the members the scripts call, doing what Unity does with them, and Host, through
// which the program that plays the engine's part runs the frames and builds the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool IsDestroyed { get { return destroyed; } }

        /// <summary>
        /// Destruction takes effect at once here: the object leaves Host.objects and compares equal
        /// to null straight away. Unity destroys it at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            Component component = obj as Component;
            if (go != null)
            {
                go.DestroyTree();
            }
            else if (component != null)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                Host.StopRoutines();
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform root = ((target as Component)?.gameObject ?? (GameObject)target).transform;
            while (root.parent != null) root = root.parent;
            root.gameObject.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is T found) return found;
                }
            }
            return null;
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.IsDestroyed;
            bool bNull = b is null || b.IsDestroyed;
            if (aNull || bNull) return aNull == bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object obj) { return obj != null; }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Wake(this);
            if (was && !activeInHierarchy) Host.StopRoutines();
        }

        // Awake the first time a behaviour is shown, OnEnable each time, children too.
        static void Wake(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) Host.Wake(c);
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Wake(child.gameObject);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T));
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) Host.Wake(c);
            return c;
        }

        // Calls the named method, private ones too, on each component of this object.
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component c in components.ToArray()) received |= Host.Call(c, methodName);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>
        /// Any tag string is accepted here, while Unity throws for a tag not defined in the
        /// project.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        internal void DestroyTree()
        {
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
            destroyed = true;
            transform.parent?.children.Remove(transform);
            Host.objects.Remove(this);
            Host.StopRoutines();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        internal override bool IsDestroyed { get { return destroyed || gameObject.IsDestroyed; } }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// A plain field here, changed only by LookAt; in Unity forward follows the transform's
        /// rotation, which this stub doesn't have.
        /// </summary>
        public Vector3 forward = new Vector3(0, 0, 1);

        public Vector3 position
        {
            // Only the parent's position is added. Unity also applies the parent's rotation and
            // scale, so a child of a scaled or rotated parent sits elsewhere there.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Keeps the world position, as Unity does when a parent is set.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 toward = worldPosition - position;
            if (toward.magnitude > 0) forward = toward / toward.magnitude;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Finds the method by name, private ones too, and runs it at once up to its first yield.
        public void StartCoroutine(string methodName)
        {
            // Returns nothing here, while Unity returns a Coroutine that can be handed to
            // StopCoroutine.
            Host.Run(this, (IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toward = target - current;
            float distance = toward.magnitude;
            if (distance <= maxDistanceDelta || distance == 0) return target;
            return current + toward / distance * maxDistanceDelta;
        }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            int value;
            return Host.prefs.TryGetValue(key, out value) ? value : 0;
        }

        /// <summary>
        /// Kept in memory only and cleared by Host.Reset, whereas Unity writes preferences to
        /// storage that outlasts the run.
        /// </summary>
        public static void SetInt(string key, int value) { Host.prefs[key] = value; }
    }

    public static class Application
    {
        internal static object requested;
        public static int loadedLevel;

        // The load takes effect at the end of the frame, as in Unity.
        public static void LoadLevel(int index) { requested = index; }
        public static void LoadLevel(string name) { requested = name; }

        public static void Quit() { Host.quitRequested = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed value; Unity reports the real screen's width.
        /// </summary>
        public static int width = 1280;
    }

    public static class Handheld
    {
        public static void Vibrate() { Host.events.Add("vibrate"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum AudioRolloffMode { Logarithmic }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Nothing here reads this flag, so a source never starts by itself. Unity plays the
        /// assigned clip on awake when it is set.
        /// </summary>
        public bool playOnAwake = true;
        public float spatialBlend;
        public AudioRolloffMode rolloffMode;
        public bool loop;
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true until Stop, whereas Unity sets it back to false when a clip
            // that doesn't loop ends.
            isPlaying = true;
            Host.events.Add("sound started: " + name);
        }

        public void Stop()
        {
            if (isPlaying) Host.events.Add("sound stopped: " + name);
            isPlaying = false;
        }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class HideInInspector : Attribute { }

    /// <summary>
    /// The engine's side that Unity keeps to itself: the frame loop the host drives, the scene's
    /// objects, saved preferences, and what was heard or asked for (a scene to load, a quit).
    /// </summary>
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
        public static readonly List<string> events = new List<string>();
        public static object sceneToBuild;
        public static bool quitRequested;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double at;
            public int frame;
            public bool stopped;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        /// <summary>
        /// One frame: Start where due, the input (a tap), Update on each active enabled behaviour,
        /// the coroutines, then a scene load asked for during the frame.
        /// </summary>
        public static void Frame(float step, Action input = null)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started && Live(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            if (input != null) Guard(input);
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.started && Live(b)) Call(b, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.stopped && frame >= r.frame && time >= r.at) Advance(r);
            }
            if (Application.requested != null)
            {
                foreach (GameObject o in objects.ToArray())
                {
                    if (o.transform.parent == null && !o.keep && !o.IsDestroyed) Object.Destroy(o);
                }
                sceneToBuild = Application.requested;
                Application.requested = null;
            }
        }

        /// <summary>
        /// A new run: no objects, preferences, time or requests.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            routines.Clear();
            prefs.Clear();
            events.Clear();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            time = 0;
            frame = 0;
            Application.requested = null;
            Application.loadedLevel = 0;
            sceneToBuild = null;
            quitRequested = false;
        }

        static bool Live(Behaviour b)
        {
            return !b.IsDestroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        internal static void Wake(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (Live(b)) Call(b, "OnEnable");
        }

        internal static MethodInfo Method(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        internal static bool Call(Component c, string name)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null) return false;
            // Only methods without parameters are found. A Start or other message method that
            // returns IEnumerator only has its enumerator created here and never runs, while Unity
            // runs such a method as a coroutine.
            Guard(() => m.Invoke(c, null));
            return true;
        }

        // A script's exception is logged and the frame goes on, as in Unity.
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.Log(e is TargetInvocationException ? e.InnerException : e);
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        // Runs a coroutine up to its next yield: WaitForSeconds resumes after that much scaled
        // time, anything else next frame.
        static void Advance(Routine r)
        {
            bool more = false;
            Guard(() => more = r.body.MoveNext());
            if (!more || r.stopped)
            {
                r.stopped = true;
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.at = time + (wait == null ? 0 : wait.seconds);
            r.frame = frame + 1;
        }

        // A coroutine stops when its object is destroyed or hidden.
        internal static void StopRoutines()
        {
            foreach (Routine r in routines)
            {
                if (r.owner.IsDestroyed || !r.owner.gameObject.activeInHierarchy) r.stopped = true;
            }
            routines.RemoveAll(r => r.stopped);
        }
    }
}
