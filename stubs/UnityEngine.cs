// Stand-in for the Unity engine, which cannot be had here: scene objects and their messages,
// cameras, maths, raycasts, input, resources, PlayerPrefs, the GUI matrix and screenshots. Engine is
// the host's part that Unity plays: it loads a scene, holds the assets and steps frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object[] FindObjectsOfType(Type type) => GameObject.scene.Where(go => go.active)
            .SelectMany(go => go.components.Cast<Object>().Prepend(go)).Where(type.IsInstanceOfType).ToArray();

        /// <summary>
        /// Unity copies the whole hierarchy with its transform; here the copy gets a fresh
        /// Transform at the origin, member-wise copies of the other components and no children.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject) original, copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.active = source.active;
            foreach (Component component in source.components.Skip(1))
            {
                copy.Attach(component.Clone(), false);
            }
            if (copy.Running)
            {
                copy.components.ForEach(component => component.Wake());
            }
            return copy;
        }

        /// <summary>
        /// Removes at once, while Unity waits for the frame's end; a Component argument throws
        /// here, where Unity removes just that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject) obj;
            if (!GameObject.scene.Remove(go))
            {
                return;
            }
            foreach (Component component in go.components.Where(component => component.awoken))
            {
                if (go.active)
                {
                    component.Send("OnDisable");
                }
                component.Send("OnDestroy");
            }
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool activeSelf = true;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = (Transform) Attach(new Transform(), false);
            scene.Add(this);
        }

        internal bool Running => activeSelf && !Engine.loading && scene.Contains(this);

        public bool active
        {
            get => activeSelf;
            set
            {
                bool changed = activeSelf != value;
                activeSelf = value;
                if (changed && !Engine.loading && scene.Contains(this))
                {
                    components.ToList().ForEach(component => { if (value) component.Wake(); else component.Send("OnDisable"); });
                }
            }
        }

        public void SetActive(bool value) => active = value;

        /// <summary>
        /// While Engine is loading, Awake waits for Engine.Awake; Unity runs it inside AddComponent
        /// on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => (T) Attach(new T(), Running);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal Component Attach(Component component, bool wake)
        {
            component.gameObject = this;
            components.Add(component);
            if (wake)
            {
                component.Wake();
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone()
        {
            Component copy = (Component) MemberwiseClone();
            copy.awoken = copy.started = false;
            return copy;
        }

        /// <summary>
        /// Sends OnEnable even when a Behaviour's enabled is false; Unity calls OnEnable only on
        /// enabled ones.
        /// </summary>
        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        internal void Send(string message)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, null);
                    return;
                }
            }
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;

        /// <summary>
        /// Adds parent positions only; Unity's position also applies parents' rotation and scale.
        /// </summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it sends no OnEnable or OnDisable, unlike Unity's property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3(1f, 1f, 1f);
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// Checks only active and tag; Unity also needs the Camera component enabled.
        /// </summary>
        public static Camera main => GameObject.scene.Where(go => go.active && go.tag == "MainCamera")
            .Select(go => go.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);

        /// <summary>
        /// Every camera is treated as orthographic, unrotated and full-screen here; a Unity camera
        /// is perspective by default.
        /// </summary>
        float Height => 2f * orthographicSize;

        float Width => Height * Screen.width / Screen.height;

        public Vector3 WorldToViewportPoint(Vector3 point)
        {
            Vector3 offset = point - transform.position;
            return new Vector3(offset.x / Width + 0.5f, offset.y / Height + 0.5f, offset.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 point) =>
            transform.position + new Vector3((point.x - 0.5f) * Width, (point.y - 0.5f) * Height, point.z);

        public Vector3 ViewportToScreenPoint(Vector3 point) => new Vector3(point.x * Screen.width, point.y * Screen.height, point.z);

        public Ray ScreenPointToRay(Vector3 point) =>
            new Ray(ViewportToWorldPoint(new Vector3(point.x / Screen.width, point.y / Screen.height)), new Vector3(0f, 0f, 1f));
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Mathf
    {
        public static float Ceil(float f) => (float) Math.Ceiling(f);
        public static float Clamp01(float f) => Math.Clamp(f, 0f, 1f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3();

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Any index but 0 or 1 gives z; Unity throws outside 0 to 2.
        /// </summary>
        public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public struct Matrix4x4
    {
        public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

        public static Matrix4x4 TRS(Vector3 t, Quaternion q, Vector3 s) => new Matrix4x4
        {
            m00 = (1f - 2f * (q.y * q.y + q.z * q.z)) * s.x, m01 = 2f * (q.x * q.y - q.z * q.w) * s.y,
            m02 = 2f * (q.x * q.z + q.y * q.w) * s.z, m03 = t.x,
            m10 = 2f * (q.x * q.y + q.z * q.w) * s.x, m11 = (1f - 2f * (q.x * q.x + q.z * q.z)) * s.y,
            m12 = 2f * (q.y * q.z - q.x * q.w) * s.z, m13 = t.y,
            m20 = 2f * (q.x * q.z - q.y * q.w) * s.x, m21 = 2f * (q.y * q.z + q.x * q.w) * s.y,
            m22 = (1f - 2f * (q.x * q.x + q.y * q.y)) * s.z, m23 = t.z,
            m33 = 1f
        };
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, 1f));
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Tests BoxColliders only, ignoring rotation and scale, and reports the first box hit in
        /// scene order; Unity returns the nearest collider of any shape.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            foreach (BoxCollider box in Object.FindObjectsOfType(typeof(BoxCollider)))
            {
                Vector3 min = box.transform.position + box.center - box.size / 2f, max = min + box.size;
                float near = 0f, far = float.MaxValue;
                for (int axis = 0; axis < 3; axis++)
                {
                    float a = (min[axis] - ray.origin[axis]) / ray.direction[axis];
                    float b = (max[axis] - ray.origin[axis]) / ray.direction[axis];
                    // A ray parallel to an axis gets two infinities there, of one sign (a miss) outside the slab.
                    near = Math.Max(near, float.IsNaN(a) ? near : Math.Min(a, b));
                    far = Math.Min(far, float.IsNaN(b) ? far : Math.Max(a, b));
                }
                if (near <= far)
                {
                    hitInfo.collider = box;
                    return true;
                }
            }
            return false;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= !File.Exists(file) ? new Dictionary<string, int>()
            : File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));

        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;
        /// <summary>
        /// Values reach the file only here; Unity also writes them when the application quits.
        /// </summary>
        public static void Save() => File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return prefabs.TryGetValue(path, out Object prefab) ? prefab
                : File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }
    }

    public enum KeyCode
    {
        ScrollLock = 302
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = "";

        /// <summary>
        /// Records the name only; Unity loads that scene, replacing the current objects.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;

        // Renderer stand-in: the shot is a blank placeholder file.
        public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, new byte[0]);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Engine
    {
        internal static bool loading;

        // Starts loading a new scene: objects made from now on get Awake only in Awake().
        public static void NewScene()
        {
            GameObject.scene.Clear();
            Resources.prefabs.Clear();
            Input.pressed.Clear();
            loading = true;
        }

        public static void Awake()
        {
            loading = false;
            foreach (Component component in GameObject.scene.ToList().Where(go => go.active).SelectMany(go => go.components.ToList()))
            {
                if (!component.awoken)
                {
                    component.Wake();
                }
            }
        }

        // A prefab is an asset: it is outside the scene and its components get no messages.
        public static GameObject Prefab(string name, params Type[] components)
        {
            GameObject prefab = new GameObject(name);
            GameObject.scene.Remove(prefab);
            foreach (Type type in components)
            {
                prefab.Attach((Component) Activator.CreateInstance(type), false);
            }
            return prefab;
        }

        public static void Press(KeyCode key) => Input.pressed.Add(key);

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            // Each behaviour's Start runs just before its own Update, so earlier ones update
            // before later ones start; Unity runs all pending Starts first.
            foreach (Behaviour behaviour in Object.FindObjectsOfType(typeof(Behaviour)))
            {
                if (behaviour.enabled && behaviour.gameObject.Running)
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Send("Start");
                    }
                    behaviour.Send("Update");
                }
            }
            Input.pressed.Clear();
        }
    }
}
