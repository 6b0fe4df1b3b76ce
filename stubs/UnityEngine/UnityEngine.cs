// A stand-in for the Unity engine, not the engine: only what the game's scripts in src/ call, and
// the engine side that the host in example/ needs to build scenes and run frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Set by Destroy; the host drops the object after the frame.
        public bool destroyed { get; private set; }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls methodName, private or not, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // Unlike Unity, where SendMessage by default logs an error when no component has the
            // method, a message no component takes is skipped here without a word.
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        // Turns direction by the transform's rotation about z.
        public Vector3 TransformDirection(Vector3 direction)
        {
            double angle = eulerAngles.z * Math.PI / 180;
            return new Vector3((float)(direction.x * Math.Cos(angle) - direction.y * Math.Sin(angle)),
                (float)(direction.x * Math.Sin(angle) + direction.y * Math.Cos(angle)), direction.z);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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
    }

    public class Rigidbody2D : Component
    {
        public float angularVelocity;

        // In degrees: the rotation of its transform.
        public float rotation
        {
            get => transform.eulerAngles.z;
            set => transform.eulerAngles.z = value;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        /// <summary>
        /// A Color32 of bytes 0 to 255, where Unity's SpriteRenderer.color is a float Color from 0
        /// to 1.
        /// </summary>
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public enum KeyCode
    {
        Space,
        E,
        G,
        H,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> before = new HashSet<KeyCode>();

        // Engine side: the host sets the keys held in the frame that begins.
        public static void Hold(IEnumerable<KeyCode> keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        /// <summary>
        /// Only "Jump" is mapped, to Space; any other name gives false here, while Unity throws for
        /// a button not set up in its input settings.
        /// </summary>
        public static bool GetButton(string buttonName) => buttonName == "Jump" && held.Contains(KeyCode.Space);

        /// <summary>
        /// Gives -1, 0 or 1 at once from the arrow keys, with no smoothing, unlike Unity's GetAxis,
        /// which eases toward those values over several frames; any other axis name gives 0 here,
        /// where Unity throws.
        /// </summary>
        public static float GetAxis(string axisName) =>
            axisName == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow)
            : axisName == "Vertical" ? Axis(KeyCode.UpArrow, KeyCode.DownArrow) : 0;

        static float Axis(KeyCode positive, KeyCode negative) =>
            (held.Contains(positive) ? 1 : 0) - (held.Contains(negative) ? 1 : 0);
    }

    public static class Time
    {
        // A frame is one fixed step.
        public static float deltaTime => 0.02f;
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Engine side: the scene asked for in this frame; the host loads it after the frame.
        public static string requested;

        public static void LoadScene(string sceneName) => requested = sceneName;
    }
}
