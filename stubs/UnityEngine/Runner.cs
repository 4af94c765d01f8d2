// Stand-in for the game engine's player loop, not an engine API: it loads a scene's root
// behaviours, runs frames, presses keys and lets time pass. Once the scene is loaded it prints
// the screen as text: objects shown or hidden, label texts and sounds.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Runner
    {
        public const float FrameTime = 1f / 30;

        /// <summary>The screen is printed while this is set: the start sets it once loaded.</summary>
        public static bool Loaded;

        /// <summary>Removes every object, as loading a new scene would.</summary>
        public static void Clear()
        {
            Loaded = false;
            foreach (GameObject go in GameObject.all) go.destroyed = true;
            GameObject.all.Clear();
        }

        /// <summary>
        /// Builds a root object of type T as a scene would hold it: each null field of a
        /// GameObject or Component type gets a child object named after the field, built the same
        /// way. The parts for which startsHidden is true start inactive.
        /// </summary>
        public static T Load<T>(Func<Component, bool> startsHidden) where T : Component
        {
            T root = new GameObject(typeof(T).Name).AddComponent<T>();
            Fill(root, startsHidden);
            return root;
        }

        private static void Fill(Component owner, Func<Component, bool> startsHidden)
        {
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                bool isPart = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
                if (!isPart || field.GetValue(owner) != null) continue;
                GameObject child = new GameObject(field.Name);
                child.transform.parent = owner.transform;
                if (type == typeof(GameObject))
                {
                    field.SetValue(owner, child);
                }
                else if (type == typeof(Transform))
                {
                    field.SetValue(owner, child.transform);
                }
                else
                {
                    Component part = child.AddComponent(type);
                    field.SetValue(owner, part);
                    Fill(part, startsHidden);
                    child.SetActive(!startsHidden(part));
                }
            }
        }

        /// <summary>
        /// One frame: the clock moves on, then each behaviour active in its hierarchy gets Start
        /// before its first Update, and Update.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = FrameTime;
            Time.realtimeSinceStartup += FrameTime;
            foreach (GameObject go in GameObject.all.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour == null || go.destroyed || !go.activeInHierarchy) continue;
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Call("Start", null);
                    }
                    behaviour.Call("Update", null);
                }
            }
        }

        /// <summary>Holds the key down for one frame.</summary>
        public static void Press(KeyCode key)
        {
            Input.pressed = key;
            Frame();
            Input.pressed = KeyCode.None;
        }

        /// <summary>Runs frames until that many seconds have passed.</summary>
        public static void Wait(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            while (Time.realtimeSinceStartup < end) Frame();
        }

        public static void Print(string line)
        {
            if (Loaded) Console.WriteLine(line);
        }

        public static void Print(GameObject go, string what)
        {
            Print(go.path + ": " + what);
        }
    }
}
