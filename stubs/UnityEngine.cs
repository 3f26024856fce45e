// Stand-in for the Unity engine and the game's Android activity: only the members that src/ calls, done plainly; no JVM, physics or drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target) { }
        /// <summary>
        /// Only null gives false here; Unity's operator also gives false for an object that has
        /// been destroyed.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag;
        public Transform transform;

        public GameObject(string name)
        {
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Invoke(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            all.Where(g => g.IsBelow(this)).SelectMany(g => g.components.OfType<T>()).ToArray();

        bool IsBelow(GameObject top) => this == top || transform.parent != null && transform.parent.gameObject.IsBelow(top);

        public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);

        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component answers is silently dropped here, unlike Unity, whose
            // default SendMessage logs an error when there is no receiver.
            foreach (var component in components.ToArray()) Invoke(component, methodName, value);
        }

        static void Invoke(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public record struct Vector2(float x, float y)
    {
        public override readonly string ToString() => $"({x}, {y})";
    }

    public record struct Vector3(float x, float y, float z)
    {
        public readonly float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public override readonly string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public override readonly string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public static class Time { public static float time; }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) => Console.WriteLine($"DrawSphere {center} {radius} {color}");
    }

    public class Material { public Vector2 mainTextureOffset; }

    public class Renderer : Component { public Material material = new Material(); }

    public class Rigidbody : Component { public Vector3 velocity; }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public struct WheelHit { }

    public class WheelCollider : Component
    {
        public bool isGrounded;
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            return isGrounded;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// saves PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class AndroidJavaObject : IDisposable
    {
        public void Call(string methodName, params object[] args) => Console.WriteLine($"{methodName}({string.Join(", ", args)})");
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();
    }
}

namespace UnityEngine.UI
{
    public class Button { }
}
