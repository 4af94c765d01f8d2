// Stand-in for the game engine's scene objects (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform): no engine is rebuilt, only what the menus call. Showing or hiding an
// object prints its path once the scene is loaded (see Runner).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Tracks live objects in one static list, which Find, Destroy and the Runner walk, and invokes
    /// messages by reflection.
    /// </summary>
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            // Destroying a component does nothing here, and objects go at once, unlike Unity,
            // which destroys components too and defers destruction to the end of the frame.
            if (go != null)
            {
                foreach (GameObject o in GameObject.all)
                {
                    if (o.IsUnder(go)) o.destroyed = true;
                }
                GameObject.all.RemoveAll(o => o.destroyed);
            }
        }

        // Only one scene is ever loaded here, so there is nothing to keep an object from.
        public static void DontDestroyOnLoad(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool destroyed;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Runner.Print(this, value ? "shown" : "hidden");
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            if (component is MonoBehaviour) component.Call("Awake", null);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T) return component as T;
            }
            return null;
        }

        /// <summary>Calls the method, private ones too, on every component of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message nothing receives is skipped silently here, while Unity by default logs an
            // error.
            foreach (Component component in components.ToArray()) component.Call(methodName, value);
        }

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name)
        {
            // Only the plain name is matched here, unlike Unity, where a name with slashes is also
            // read as a path.
            return all.Find(o => o.name == name && o.activeInHierarchy);
        }

        internal bool IsUnder(GameObject root)
        {
            return this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
        }

        internal string path
        {
            get { return transform.parent == null ? name : transform.parent.gameObject.path + "/" + name; }
        }
    }

    public class Component : Object
    {
        private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Calls the method of that name, private or inherited, with no argument or with value in
        /// its parameter's type. An exception in it is logged, as the engine does.
        /// </summary>
        internal void Call(string methodName, object value)
        {
            int count = value == null ? 0 : 1;
            string key = GetType().FullName + "." + methodName + count;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type type = GetType(); type != null && method == null; type = type.BaseType)
                {
                    foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == methodName && m.GetParameters().Length == count) method = m;
                    }
                }
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(this, count == 0 ? null : new object[] { Convert.ChangeType(value, method.GetParameters()[0].ParameterType) });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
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
    }
}
