// Stand-in for the Unity engine: Object, GameObject and the component base classes.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// False for null and for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        /// <summary>
        /// Destroys at once. A GameObject takes its components and children with it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Destruction happens immediately here, unlike Unity, which delays it until after the
            // current Update loop.
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                foreach (Component c in g.components) c.destroyed = true;
                foreach (Transform child in g.transform.children) Destroy(child.gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity also runs OnEnable or OnDisable on the
            // object's behaviours.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Nothing runs on the new component here, unlike Unity, which calls Awake on an added
            // MonoBehaviour immediately.
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the parameterless method on every MonoBehaviour of this object and of each parent.
        /// </summary>
        public void SendMessageUpwards(string methodName)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>())
                {
                    MethodInfo m = b.GetType().GetMethod(methodName, Engine.flags, System.Type.EmptyTypes);
                    if (m == null) continue;
                    m.Invoke(b, null);
                    received = true;
                }
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Runs the named coroutine at once up to its first yield.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            var routine = (System.Collections.IEnumerator)GetType().GetMethod(methodName, Engine.flags).Invoke(this, null);
            Engine.Step(new Engine.Routine { owner = this, routine = routine });
        }
    }
}
