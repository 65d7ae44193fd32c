// A plain stand-in for the Unity engine, not the engine: objects, components and the scene they live in.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        // A live component of T on an active object.
        public static T FindObjectOfType<T>() where T : Object
        {
            return EngineLoop.Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault(c => !c.destroyed);
        }

        // After t seconds of game time; a GameObject goes with its components.
        public static void Destroy(Object obj, float t = 0)
        {
            EngineLoop.Destroys.Add((obj, EngineLoop.time + t));
        }

        // An active copy in the scene with copies of the original's components, their Awake called.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Children of the original are not copied, and the copy is always made active, unlike
            // Unity, which copies the hierarchy and keeps the original's active state.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.awoken = clone.started = false;
                copy.components.Add(clone);
            }
            copy.SetActive(true);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        // Calls the method after time seconds of game time, so a paused game holds it.
        public void Invoke(string methodName, float time)
        {
            EngineLoop.Invokes.Add((this, methodName, EngineLoop.time + time));
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// The only active flag: a child of an inactive parent still counts as active here, unlike
        /// Unity's `activeInHierarchy`.
        /// </summary>
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            EngineLoop.Objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only `Awake` is called; this stub never calls `OnEnable` or `OnDisable` as Unity
            // does.
            activeSelf = value;
            if (value)
            {
                foreach (var component in components.ToList())
                {
                    Awake(component);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
            {
                Awake(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            // The transform is never in `components`, so `GetComponent<Transform>()` gives null
            // here, unlike Unity.
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method on each of the object's scripts, as physics and the UI do.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently, where Unity's default `SendMessage`
            // logs an error for a missing receiver.
            foreach (var component in components.OfType<MonoBehaviour>().ToList())
            {
                EngineLoop.Call(component, methodName, value);
            }
        }

        static void Awake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                EngineLoop.Call(component, "Awake");
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentLink;

        internal Transform()
        {
        }

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 up => rotation * new Vector3(0, 1, 0);

        // Parent and children are plain links: no local space.
        public Transform parent
        {
            get => parentLink;
            set
            {
                parentLink?.children.Remove(this);
                parentLink = value;
                value?.children.Add(this);
            }
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        public void DetachChildren()
        {
            foreach (var child in children)
            {
                child.parentLink = null;
            }
            children.Clear();
        }
    }
}
