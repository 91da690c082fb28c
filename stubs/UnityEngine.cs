// Stand-in for the Unity engine (UnityEngine). Nothing is drawn and there is no scene, physics,
// active state or lifecycle beyond what is written here: objects live in plain lists, a frame is
// played only when Engine.PlayFrame is called, and Awake, Start and coroutines are not run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Calls OnDestroy on the MonoBehaviours of a component, or of a GameObject and its children.
        /// </summary>
        public static void Destroy(Object obj)
        {
            IEnumerable<Component> components = obj is GameObject gameObject ? gameObject.AllComponents() : new[] { (Component)obj };
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.SendMessage(behaviour, "OnDestroy");
            }
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The object itself first, then its children. Every object is active here, so
        /// includeInactive changes nothing.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return AllComponents().OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The components of this object, then those of its children, depth first.
        /// </summary>
        internal IEnumerable<Component> AllComponents()
        {
            return _components.Concat(transform.Children.SelectMany(child => child.gameObject.AllComponents()));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentInChildren<T>(includeInactive);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        private Transform _parent;

        internal List<Transform> Children { get; } = new List<Transform>();

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public void SetParent(Transform parent)
        {
            _parent?.Children.Remove(this);
            _parent = parent;
            _parent?.Children.Add(this);
        }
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

        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z})");
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z}, {w})");
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static bool operator ==(Color left, Color right)
        {
            return left.r == right.r && left.g == right.g && left.b == right.b && left.a == right.a;
        }

        public static bool operator !=(Color left, Color right)
        {
            return !(left == right);
        }

        public override bool Equals(object other)
        {
            return other is Color color && this == color;
        }

        public override int GetHashCode()
        {
            return (r, g, b, a).GetHashCode();
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
        }
    }

    public static class Mathf
    {
        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// The stand-in's own calls, in place of the engine's player loop.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Plays one frame for the given GameObjects and their children: FixedUpdate on every
        /// MonoBehaviour that declares it, then Update, found by name as the engine finds them.
        /// </summary>
        public static void PlayFrame(params GameObject[] gameObjects)
        {
            List<MonoBehaviour> behaviours = gameObjects.SelectMany(gameObject => gameObject.AllComponents()).OfType<MonoBehaviour>().ToList();
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    SendMessage(behaviour, message);
                }
            }
        }

        internal static void SendMessage(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(behaviour, null);
        }
    }
}
