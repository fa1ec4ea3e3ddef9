// Stand-in for the Unity engine's UnityEngine module (Object, GameObject, components, math types):
// plain objects in memory, no scene graph beyond one object's own components, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> s_all = new List<Object>();
        private bool m_destroyed;

        public Object() => s_all.Add(this);

        public virtual string name { get; set; } = "";

        public static implicit operator bool(Object o) => !(o is null) && !o.m_destroyed;
        public static bool operator ==(Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>A copy with its own identity; a GameObject copies its components too.</summary>
        public static T Instantiate<T>(T original) where T : Object => (T)original.CloneObject();

        internal virtual Object CloneObject()
        {
            var copy = (Object)MemberwiseClone();
            s_all.Add(copy);
            return copy;
        }

        /// <summary>
        /// Destroy acts at once here: the object turns false and its OnDestroy runs during the
        /// call, whereas Unity defers the destruction to the end of the current frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!o) return;
            o.m_destroyed = true;
            s_all.Remove(o);
            if (o is GameObject go)
                foreach (Component c in go.m_components.ToList()) Destroy(c);
            SendMessage(o, "OnDestroy");
        }

        /// <summary>Calls a Unity message (Awake, OnDestroy) that the object's class declares.</summary>
        internal static void SendMessage(object target, string message)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                m.Invoke(target, null);
                return;
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private readonly List<Component> m_sleeping = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>Components added while inactive wake (Awake) when the object is activated.</summary>
        public void SetActive(bool value)
        {
            // Only Awake is sent, and only to components added while inactive; Unity also sends
            // OnEnable on activation and OnDisable on deactivation, which this stub never does.
            activeSelf = value;
            if (!value) return;
            var sleeping = m_sleeping.ToList();
            m_sleeping.Clear();
            foreach (Component c in sleeping) SendMessage(c, "Awake");
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        private Component Add(Component c)
        {
            c.gameObject = this;
            m_components.Add(c);
            if (activeSelf) SendMessage(c, "Awake");
            else m_sleeping.Add(c);
            return c;
        }

        public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => m_components.OfType<T>().ToArray();
        // An object here has no children or parents: these search the object itself.
        public T GetComponentInChildren<T>() => GetComponent<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => GetComponents<T>();
        public T GetComponentInParent<T>() => GetComponent<T>();

        internal override Object CloneObject()
        {
            var copy = new GameObject(name + "(Clone)") { activeSelf = activeSelf };
            copy.transform.position = transform.position;
            foreach (Component c in m_components)
            {
                // Each component is copied by MemberwiseClone, so its fields still point at the
                // original's other components, arrays and lists, whereas Unity's Instantiate
                // copies serialized fields and redirects references within the copied object to
                // the copy.
                var cc = (Component)c.CloneObject();
                copy.Add(cc);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject ? gameObject.name : base.name; set { if (gameObject) gameObject.name = value; else base.name = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            var so = new T();
            SendMessage(so, "Awake");
            return so;
        }
    }

    public class Sprite : Object { }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.s_all.OfType<T>().ToArray();
    }

    public class Animator : Behaviour
    {
        private readonly HashSet<string> m_triggers = new HashSet<string>();
        public void SetTrigger(string name) => m_triggers.Add(name);
        public void ResetTrigger(string name) => m_triggers.Remove(name);
        /// <summary>
        /// Triggers stay set until ResetTrigger because no state machine consumes them, and GetBool
        /// reports whether a trigger is set, whereas Unity's GetBool reads a bool parameter.
        /// </summary>
        public bool GetBool(string name) => m_triggers.Contains(name);
    }

    public class Shader : Object
    {
        private readonly bool m_inGame;

        /// <summary>A shader of the game's own build, which Find finds.</summary>
        public Shader(string name) : this(name, true) { }

        internal Shader(string name, bool inGame)
        {
            this.name = name;
            m_inGame = inGame;
        }

        public static Shader Find(string name) => Resources.FindObjectsOfTypeAll<Shader>().FirstOrDefault(s => s.m_inGame && s.name == name);
    }

    public class Material : Object
    {
        public Shader shader { get; set; }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials { get; set; } = new Material[0];
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene s_active;
        /// <summary>
        /// The scene changes during the call, whereas Unity completes a LoadScene in the next
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName) => s_active = new Scene { name = sceneName };
        public static Scene GetActiveScene() => s_active;
    }
}
