// Stands in for the Unity engine: objects, components and their life cycle, not Unity's own code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The object goes inactive at once and is gone from the finds.</summary>
        public static void Destroy(Object obj)
        {
            // Anything other than a GameObject is left as it is, unlike Unity, which also removes
            // a component passed in; and a GameObject goes at once, where Unity waits for the end
            // of the frame.
            if (obj is GameObject gameObject)
                gameObject.Destroy();
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.After(t, () => Destroy(obj));
        }

        /// <summary>There is one scene only, so nothing is unloaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        /// <summary>Only components whose object is active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        readonly List<GameObject> children = new List<GameObject>();
        bool destroyed;

        public GameObject parent { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => !destroyed && activeSelf && (parent == null || parent.activeInHierarchy);

        /// <summary>
        /// The second argument sets the parent; Unity's constructor takes component types there and
        /// places the object at the scene root.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            parent?.children.Add(this);
            Engine.objects.Add(this);
        }

        /// <summary>Awake and OnEnable run at once when the object is active in the hierarchy.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            Refresh();
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Refresh();
        }

        internal void Destroy()
        {
            if (destroyed)
                return;
            destroyed = true;
            Refresh();
            Forget();
        }

        void Forget()
        {
            Engine.objects.Remove(this);
            children.ForEach(child => child.Forget());
        }

        /// <summary>Brings every component below this object in line with its place in the hierarchy.</summary>
        void Refresh()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                behaviour.Sync();
            foreach (GameObject child in children.ToArray())
                if (child.activeSelf)
                    child.Refresh();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// enabled here only records whether OnEnable has run and cannot be set from outside,
        /// unlike Unity's public Behaviour.enabled.
        /// </summary>
        bool awake, enabled;

        internal void Sync()
        {
            bool active = gameObject.activeInHierarchy;
            if (active && !awake)
            {
                awake = true;
                Engine.starting.Add(this);
                Call("Awake");
                active = gameObject.activeInHierarchy;
            }
            if (active && !enabled)
            {
                enabled = true;
                Call("OnEnable");
            }
            else if (!active && enabled)
            {
                enabled = false;
                Engine.routines.RemoveAll(r => r.owner == this);
                Call("OnDisable");
            }
        }

        /// <summary>Calls a method by name, found on this class or a base class, private ones included.</summary>
        internal void Call(string method)
        {
            for (System.Type type = GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (info == null)
                    continue;
                try
                {
                    info.Invoke(this, null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }

        /// <summary>Runs the routine to its first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, steps = routine });
        }

        public void Invoke(string methodName, float time)
        {
            Engine.After(time, () => Call(methodName));
        }

        public static void print(object message)
        {
            // Writes to standard output; Unity's print sends the message to its log.
            System.Console.WriteLine(message);
        }
    }
}
