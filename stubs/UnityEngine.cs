// Stand-in for the Unity engine (namespace UnityEngine): objects and hierarchy, the frame loop and the
// lifecycle in Unity's order, coroutines and invokes, time, input, PlayerPrefs, audio and scene loading,
// as shared/design.md lays out. Plain and deterministic; nothing is drawn: the host prints the objects' state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>What the host and the tests drive the engine with.</summary>
    public static class Engine
    {
        public static event Action Resetting;
        public static float FrameLength = 0.05f;
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static string SceneName { get; private set; }
        public static bool QuitRequested { get; internal set; }

        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        internal static List<GameObject> created;
        internal static double time;
        internal static int frame;
        internal static float deltaTime;
        internal static string pendingScene;
        internal static bool touch;
        internal static KeyCode key;
        internal static System.Random random = new System.Random(0);

        public static IEnumerable<GameObject> Roots => all.Where(g => g.transform.parent == null).ToList();

        public static void Reset(string prefsFile = null)
        {
            Resetting?.Invoke();
            foreach (GameObject go in all) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            all.Clear(); scenes.Clear(); resources.Clear(); destroys.Clear(); Exceptions.Clear();
            time = 0; frame = 0; deltaTime = 0; Time.timeScale = 1f; pendingScene = null; SceneName = null;
            touch = false; key = KeyCode.None; QuitRequested = false; random = new System.Random(0);
            AudioListener.volume = 1f; Social.Active = null;
            PlayerPrefs.Open(prefsFile ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
        }

        public static void RegisterScene(string name, Action setUp) { scenes[name] = setUp; }

        public static void AddResource(string path, Object asset) { resources[path] = asset; }

        public static GameObject MakeAsset(GameObject go)
        {
            foreach (GameObject g in go.Tree()) { g.asset = true; all.Remove(g); }
            return go;
        }

        public static GameObject FindActive(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static void Touch() { touch = true; }

        public static void PressKey(KeyCode k) { key = k; }

        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour b in Behaviours()) Message(b, "OnApplicationPause", paused);
        }

        public static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (GameObject go in all.Where(g => !g.Root().keep).ToList()) DestroyNow(go);
            SceneName = name;
            List<GameObject> made = created = new List<GameObject>();
            try
            {
                scenes[name]();
                for (int i = 0; i < made.Count; i++)
                    foreach (Component c in made[i].components.ToList()) Fill(c);
            }
            finally { created = null; }
            foreach (GameObject go in made)
                if (go.activeInHierarchy) foreach (Component c in go.components.ToList()) Wake(c);
        }

        public static void Step()
        {
            frame++;
            deltaTime = FrameLength * Time.timeScale;
            time += deltaTime;
            List<MonoBehaviour> list = Behaviours();
            foreach (MonoBehaviour b in list)
                if (b.Live && b.awoken && !b.started)
                {
                    b.started = true;
                    if (Message(b, "Start") is IEnumerator e) b.StartCoroutine(e);
                }
            foreach (MonoBehaviour b in list) if (b.Live) Message(b, "Update");
            foreach (MonoBehaviour b in list) if (b.Live) b.Tick();
            foreach (MonoBehaviour b in list) if (b.Live) Message(b, "LateUpdate");
            foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= time + 1e-6).ToList())
            {
                destroys.Remove(d);
                if (d.Key is GameObject g) DestroyNow(g);
                else if (d.Key is Component c && !c.destroyed) { if (c is MonoBehaviour m && m.Live) { m.Stop(); Message(m, "OnDisable"); } c.gameObject.components.Remove(c); c.destroyed = true; }
            }
            touch = false; key = KeyCode.None;
            PlayerPrefs.Flush();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        public static void Wait(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameLength - 1e-4);
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        internal static List<MonoBehaviour> Behaviours() =>
            all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        internal static void Register(GameObject go)
        {
            all.Add(go);
            created?.Add(go);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj != null) destroys.Add(new KeyValuePair<Object, double>(obj, time + t));
        }

        internal static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            if (go.activeInHierarchy) Activation(go, false);
            go.transform.parent?.children.Remove(go.transform);
            foreach (GameObject g in go.Tree())
            {
                g.destroyed = true;
                foreach (Component c in g.components)
                {
                    if (c is MonoBehaviour m && m.awoken) Message(m, "OnDestroy");
                    c.destroyed = true;
                }
                all.Remove(g);
            }
        }

        /// <summary>Awake and OnEnable, or OnDisable, down a tree whose activity changed.</summary>
        internal static void Activation(GameObject go, bool active)
        {
            if (created != null || go.asset) return;
            if (active) { Wake(go); return; }
            Disable(go);
        }

        static void Disable(GameObject go)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList())
            {
                b.Stop();
                Message(b, "OnDisable");
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Disable(child.gameObject);
        }

        static void Wake(GameObject go)
        {
            foreach (GameObject g in go.Tree().ToList())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToList()) Wake(c);
            }
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b) || c.destroyed || !c.gameObject.activeInHierarchy || created != null) return;
            if (!b.awoken) { b.awoken = true; Message(b, "Awake"); }
            if (b.Live) Message(b, "OnEnable");
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a message by name (public or private); an exception is logged as Unity does.</summary>
        internal static object Message(Component c, string name, params object[] args)
        {
            MethodInfo m = Method(c.GetType(), name);
            return m == null ? null : Invoke(c, m, args);
        }

        /// <summary>Calls the method; an exception it throws is logged and kept in Exceptions, as Unity logs it, and the game goes on.</summary>
        public static object Invoke(object target, MethodInfo m, object[] args)
        {
            object[] pass = m.GetParameters().Length == 0 ? null : args;
            try { return m.Invoke(target, pass); }
            catch (TargetInvocationException e) { Fault(e.InnerException); return null; }
        }

        internal static void Fault(Exception e)
        {
            Exceptions.Add(e);
            Console.Error.WriteLine(e);
        }

        /// <summary>Fills a null serialized field as the lost scene file would have.</summary>
        static void Fill(Component c)
        {
            if (c is Transform) return;
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    object value = null;
                    if (ft == typeof(string)) value = "";
                    else if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
                    else if (ft == typeof(Sprite)) value = new Sprite(f.Name);
                    else if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && ft.Assembly == typeof(Engine).Assembly))
                    {
                        // A null reference field gets a new object, placed under a made holder
                        // child of this component's object. In Unity an unassigned reference field
                        // simply stays null.
                        GameObject holder = new GameObject(f.Name + "_holder");
                        holder.transform.parent = c.transform;
                        GameObject go = new GameObject(f.Name);
                        go.transform.parent = holder.transform;
                        if (c.gameObject.asset) MakeAsset(holder);
                        value = ft == typeof(GameObject) ? go : ft == typeof(Transform) ? go.transform : (object)go.AddComponent(ft);
                    }
                    if (value != null) f.SetValue(c, value);
                }
        }
    }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object o) => o is Object x ? this == x : o == null && destroyed;

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name;

        public static Object FindObjectOfType(Type type) =>
            Engine.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

        public static Object Instantiate(Object original) => Clone(original, null);

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Clone(original, position);
            ((copy as GameObject)?.transform ?? (copy as Component).transform).rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the root of the object's tree, so calling this on a child keeps the whole tree
            // across scene loads. Unity applies DontDestroyOnLoad only to root objects and logs a
            // warning for a child.
            if (go != null) go.Root().keep = true;
        }

        /// <summary>A deep copy of the object's tree: components with their fields, references inside the tree pointing at the copies.</summary>
        static Object Clone(Object original, Vector3? position)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var held = Engine.created;
            Engine.created = held ?? new List<GameObject>();
            GameObject copy;
            try
            {
                copy = Copy(source, null, map);
                copy.name = source.name + "(Clone)";
                if (position.HasValue) copy.transform.position = position.Value;
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Key is Component c && !(c is Transform))
                        for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                                if (t.Assembly == typeof(Engine).Assembly ? t != typeof(MonoBehaviour) && t != typeof(Behaviour) : f.IsPublic || f.IsDefined(typeof(SerializeField)))
                                    f.SetValue(pair.Value, Remap(f.GetValue(c), map));
            }
            finally { Engine.created = held; }
            if (copy.activeInHierarchy) Engine.Activation(copy, true);
            return map[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name) { tag = source.tag };
            go.SetActive(source.activeSelf);
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                map[c] = go.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children) Copy(child.gameObject, go.transform, map);
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (value is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset, keep;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            Engine.Register(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public AudioSource audio => (AudioSource)components.FirstOrDefault(c => c is AudioSource);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.Activation(this, !was);
        }

        internal GameObject Root() => transform.parent == null ? this : transform.parent.gameObject.Root();

        internal IEnumerable<GameObject> Tree() =>
            new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree()));

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Engine.Wake(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() where T : Component
        {
            T found = components.OfType<T>().FirstOrDefault();
            Type t = typeof(T);
            bool display = typeof(UI.Graphic).IsAssignableFrom(t) || t == typeof(TextMesh) || t == typeof(AudioSource) || t.Name.StartsWith("tk2d");
            // In this stub, asking for a missing Graphic, TextMesh, AudioSource or tk2d type adds
            // one and returns it. Unity's GetComponent returns null when the component is absent.
            return found == null && display && !t.IsAbstract ? AddComponent<T>() : found;
        }

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>() where T : Component =>
            Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

        public void SendMessage(string methodName) { Send(methodName, new object[0]); }

        public void SendMessage(string methodName, object value) { Send(methodName, new[] { value }); }

        void Send(string methodName, object[] args)
        {
            bool received = false;
            foreach (Component c in components.ToList())
            {
                MethodInfo m = Engine.Method(c.GetType(), methodName);
                if (m == null || m.GetParameters().Length > args.Length) continue;
                received = true;
                Engine.Invoke(c, m, args);
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A tag no object carries gives null here. Unity throws when the tag is not defined in its
        /// tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }

        public T GetComponent<T>() where T : Component => go.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() where T : Component => go.GetComponentsInChildren<T>();
    }

    /// <summary>
    /// Has no enabled flag, unlike Unity's Behaviour. A behaviour here gets its messages whenever
    /// its object is active in the hierarchy and it is not destroyed.
    /// </summary>
    public class Behaviour : Component { }

    public class Collider : Component { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The ray's origin is the given point itself, with no direction. Unity projects the screen
        /// point through the camera, giving an origin and a direction.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        readonly List<Coroutine> routines = new List<Coroutine>();
        readonly List<Invocation> invokes = new List<Invocation>();

        class Invocation { public string name; public double next; public float rate; }

        internal bool Live => !destroyed && gameObject.activeInHierarchy;

        public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.Method(GetType(), methodName);
            return Begin((IEnumerator)m.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in routines.Where(c => c.name == methodName)) c.done = true;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Invocation { name = methodName, next = Engine.time + time, rate = repeatRate });
        }

        public bool IsInvoking(string methodName) => invokes.Any(i => i.name == methodName);

        Coroutine Begin(IEnumerator routine, string name)
        {
            Coroutine c = new Coroutine { routine = routine, name = name };
            routines.Add(c);
            c.Advance();
            return c;
        }

        internal void Stop()
        {
            foreach (Coroutine c in routines) c.done = true;
            routines.Clear();
            invokes.Clear();
        }

        /// <summary>The frame's invokes and coroutines.</summary>
        internal void Tick()
        {
            foreach (Invocation i in invokes.ToList())
                for (int n = 0; n < 100 && Live && invokes.Contains(i) && Engine.time + 1e-4 >= i.next; n++)
                {
                    i.next += i.rate;
                    if (i.rate <= 0) invokes.Remove(i);
                    Engine.Message(this, i.name);
                }
            foreach (Coroutine c in routines.ToList())
                if (Live && !c.done && c.Ready()) c.Advance();
            routines.RemoveAll(c => c.done);
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        object waiting;
        int frame;
        double until;

        internal bool Ready()
        {
            if (waiting is Coroutine c) return c.done;
            if (waiting is WaitForSeconds) return Engine.time + 1e-4 >= until;
            return Engine.frame > frame;
        }

        internal void Advance()
        {
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Engine.Fault(e); more = false; }
            if (!more) { done = true; return; }
            waiting = routine.Current;
            frame = Engine.frame;
            if (waiting is WaitForSeconds w) until = Engine.time + w.seconds;
        }
    }

    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public int childCount => children.Count;

        public Vector3 position
        {
            // World position is the parent's world position plus localPosition, ignoring the
            // parent's rotation and scale. Unity applies both, so the values differ under a
            // rotated or scaled parent.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                bool was = gameObject.activeInHierarchy;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                if (was != gameObject.activeInHierarchy) Engine.Activation(gameObject, !was);
            }
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>The named direct child; the lost scene held it, so it is made (active) where missing.</summary>
        public Transform FindChild(string childName)
        {
            // Unity returns null for a missing child, where this stub adds a new one.
            Transform found = children.FirstOrDefault(c => c.name == childName);
            if (found != null) return found;
            GameObject go = new GameObject(childName);
            go.transform.parent = this;
            if (gameObject.asset) Engine.MakeAsset(go);
            return go.transform;
        }

        public void Translate(Vector3 translation) { localPosition += translation; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up => new Vector3(0f, 1f, 0f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles { get; set; }
        /// <summary>
        /// Here identity is the default value, with only a zero eulerAngles. Unity's identity has w
        /// = 1 and is not equal to default(Quaternion).
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color black => new Color(0f, 0f, 0f, 1f);
        public static Color white => new Color(1f, 1f, 1f, 1f);

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Ray { public Vector3 origin; }

    public struct RaycastHit
    {
        public Collider collider => null;
        public Transform transform => null;
    }

    public static class Physics
    {
        /// <summary>There are no colliders: nothing is hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            return false;
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;
    }

    public static class Random
    {
        /// <summary>
        /// Draws from Engine.random, which Reset reseeds with 0, so every run gives the same
        /// sequence. Unity's Random is seeded differently each run unless a seed is set.
        /// </summary>
        public static float Range(float min, float max) => min + (float)Engine.random.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : Engine.random.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime => Engine.deltaTime;
        /// <summary>
        /// Equals deltaTime, with no smoothing. Unity averages it over recent frames.
        /// </summary>
        public static float smoothDeltaTime => Engine.deltaTime;
        public static float time => (float)Engine.time;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch { public TouchPhase phase { get; set; } }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
        public static int touchCount => Engine.touch ? 1 : 0;
        /// <summary>
        /// Always the zero vector, whereas Unity reports the pointer's screen position.
        /// </summary>
        public static Vector3 mousePosition => new Vector3();
        /// <summary>
        /// Ignores the index and always reports a touch in its Began phase. Unity throws for an
        /// index outside touchCount, and reports each touch's real phase.
        /// </summary>
        public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began };
        public static bool GetKey(KeyCode key) => key != KeyCode.None && Engine.key == key;
    }

    public sealed class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
        public float length { get; }
    }

    public class AudioSource : Behaviour
    {
        double end;
        bool playing;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float pitch { get; set; } = 1f;
        public float volume { get; set; } = 1f;
        /// <summary>
        /// The end time is the clip length from Play, ignoring pitch. In Unity, a pitch of 2
        /// finishes a clip in half the time. Nothing is heard here.
        /// </summary>
        public bool isPlaying => playing && (loop || Engine.time < end);

        public void Play() { playing = true; end = Engine.time + (clip == null ? 0f : clip.length); }
        public void Stop() { playing = false; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.resources.TryGetValue(path, out Object o) ? o : null;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public static class Application
    {
        /// <summary>
        /// Only prints the URL. Unity hands it to the platform to open.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }

        public static void Quit()
        {
            foreach (MonoBehaviour b in Engine.Behaviours()) Engine.Message(b, "OnApplicationQuit");
            PlayerPrefs.Flush();
            // The process does not end here: the flag only stops Engine.Wait from stepping further
            // frames. Unity's Quit shuts the player down.
            Engine.QuitRequested = true;
            Console.WriteLine("quit");
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier =>
            Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    /// <summary>Kept in a file that outlives the program, written at the end of the frame in which a value changed.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;
        static bool dirty;

        internal static void Open(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length < 3) continue;
                string v = Uri.UnescapeDataString(p[2]);
                values[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v) : p[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
            }
        }

        internal static void Flush()
        {
            if (!dirty || path == null) return;
            dirty = false;
            File.WriteAllLines(path, values.Select(kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" +
                Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }

        static void Set(string key, object value) { values[key] = value; dirty = true; }

        static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() { values.Clear(); dirty = true; if (path != null && File.Exists(path)) File.WriteAllText(path, ""); }
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        /// <summary>
        /// Throws a NullReferenceException while Active is null, which it is after Engine.Reset.
        /// Unity's Social.Active falls back to a built-in local platform.
        /// </summary>
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
    }
}
