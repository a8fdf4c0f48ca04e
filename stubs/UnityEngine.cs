// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): the
// engine's assemblies run only inside the Unity player. It holds the members that src/ calls, and
// Engine, the host's side: objects, scenes and the frame loop, with no renderer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> destroyed = new List<GameObject>();
        public static string activeScene = "", sceneToLoad;
        public static bool quit;
        public static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            keysUp = new HashSet<KeyCode>(released);
            released.Clear();
            DestroyPending();
            if (sceneToLoad != null) Load();
            foreach (var a in objects.SelectMany(o => o.components).OfType<AudioSource>().Where(a => a.isPlaying)) a.time += dt;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => b.enabled && !b.started)) { b.started = true; Call(b, "Start"); }
            foreach (var b in live.Where(b => b.enabled && b.started)) Call(b, "Update");
            foreach (var b in live.Where(b => b.enabled && b.started)) Call(b, "OnGUI");
            DestroyPending();
            keysUp.Clear();
        }

        static void Load()
        {
            string name = sceneToLoad;
            sceneToLoad = null;
            foreach (var o in objects.Where(o => !o.root.keep).ToList()) objects.Remove(o);
            int first = objects.Count;
            activeScene = name;
            Console.WriteLine("Scene " + name);
            scenes[name]();
            // Awake is called on components of every object the scene made, inactive ones
            // included, unlike Unity, which skips objects that are inactive at load.
            foreach (var c in objects.Skip(first).SelectMany(o => o.components).ToList()) Call(c, "Awake");
        }

        static void DestroyPending()
        {
            foreach (var o in destroyed) objects.RemoveAll(x => x.IsUnder(o));
            destroyed.Clear();
        }

        public static void Call(Component c, string method)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { m?.Invoke(c, null); }
            catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
        }
    }

    public class Object
    {
        public string name;
        /// <summary>
        /// Only GameObjects are queued here. Destroying a component or any other Object does
        /// nothing in this stub, unlike Unity, which removes it.
        /// </summary>
        public static void Destroy(Object obj) { if (obj is GameObject o) Engine.destroyed.Add(o); }
        /// <summary>
        /// A component passed here throws InvalidCastException, unlike Unity, which keeps the
        /// component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool keep;
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        /// <summary>
        /// Only the flag changes, and no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal GameObject root { get { return transform.parent == null ? this : transform.parent.gameObject.root; } }
        internal bool IsUnder(GameObject o) { return this == o || (transform.parent != null && transform.parent.gameObject.IsUnder(o)); }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 position
        {
            // Adds only the parent's position and ignores parent rotation and scale, unlike Unity.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude == 0) return;
            float pitch = -(float)(Math.Asin(d.y / d.magnitude) * 180 / Math.PI);
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : zero; } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Degrees; z first, then x, then y, as Unity applies them.
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit { public Transform transform; }

    public static class Physics
    {
        // Each collider is a box around its object's position; one that holds the origin is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (var c in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<CharacterController>()))
            {
                if (c == null || !c.enabled) continue;
                Vector3 p = c.transform.position, o = ray.origin, d = ray.direction;
                float[] half = { c.radius, c.height / 2, c.radius }, center = { p.x, p.y, p.z }, org = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z };
                float enter = 0, exit = float.MaxValue;
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    float lo = center[i] - half[i], hi = center[i] + half[i];
                    inside &= org[i] >= lo && org[i] <= hi;
                    if (dir[i] == 0) { if (org[i] < lo || org[i] > hi) exit = -1; continue; }
                    float t1 = (lo - org[i]) / dir[i], t2 = (hi - org[i]) / dir[i];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (inside || enter > exit || enter > nearest) continue;
                nearest = enter;
                hitInfo.transform = c.transform;
            }
            return hitInfo.transform != null;
        }
    }

    public class CharacterController : Behaviour
    {
        public float radius = 0.5f, height = 2;
        /// <summary>
        /// Moves by the full motion with no collision or grounding, unlike Unity's Move.
        /// </summary>
        public void Move(Vector3 motion) { transform.position = transform.position + motion; }
    }

    public class Animator : Behaviour { }

    public class Animation : Behaviour
    {
        public string playing;
        public void Play(string animation) { playing = animation; }
        public void Stop() { playing = null; }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
    }

    public static class Application
    {
        /// <summary>
        /// Only prints and sets Engine.quit, which makes Host stop reading commands, instead of
        /// closing the player as Unity does.
        /// </summary>
        public static void Quit() { Console.WriteLine("Application quits"); Engine.quit = true; }
        public static void OpenURL(string url) { Console.WriteLine("Open " + url); }
    }

    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public float time;
        public void Play() { isPlaying = true; time = 0; }
    }

    public class Camera : Behaviour { public float fieldOfView = 60; }

    public class Texture : Object { }

    public struct Rect { public Rect(float x, float y, float width, float height) { } }

    /// <summary>
    /// Draws nothing, unlike Unity.
    /// </summary>
    public static class GUI { public static void DrawTexture(Rect position, Texture image) { } }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 size that scripts can even assign to, unlike Unity's read-only
        /// current screen size.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public struct Color { public static Color green { get { return new Color(); } } }

    public static class Debug { public static void DrawRay(Vector3 start, Vector3 dir, Color color) { } }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }

        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName)) Engine.sceneToLoad = sceneName;
            else Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
        }
    }
}
