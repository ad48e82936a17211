// Stand-in for the Unity engine: objects, components and the messages the engine sends them.
// No scene, physics or rendering: a host creates the objects and sends Start, Update and
// OnTriggerEnter2D itself.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Copies the object with its tag and components onto a transform of the same kind, at
        /// position and under parent. The rotation is not kept: nothing here reads it.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject copy = new GameObject { tag = original.tag };
            copy.transform = (Transform)original.transform.Clone(copy);
            copy.transform.position = position;
            copy.transform.parent = parent;
            copy.components.AddRange(original.components.Select(c => c.Clone(copy)));
            return copy;
        }

        /// <summary>
        /// Takes the object out of its parent, so it is no longer in the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.parent = null;
            }
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform { get; internal set; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject()
        {
            transform = new Transform { gameObject = this };
        }

        /// <summary>
        /// Adds a new component; a RectTransform replaces the object's transform, as in the engine.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform added)
            {
                transform = added;
            }
            else
            {
                components.Add(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method of that name, public or private, on each component that has one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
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

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        internal virtual Component Clone(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine to its end at once: there are no frames to wait for.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        private Transform parentTransform;
        private List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        internal override Component Clone(GameObject owner)
        {
            Transform copy = (Transform)base.Clone(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>
        /// Moves the object there at once: no physics step follows.
        /// </summary>
        public void MovePosition(Vector2 position)
        {
            transform.position = position;
        }
    }

    public class Collider2D : Component
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}
