// Stand-in for the Unity engine: objects, components and their hierarchy.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only calls OnDestroy at once, unlike Unity, which also destroys the object after the
        /// current frame.
        /// </summary>
        public static void Destroy(Object obj) => Send(obj, "OnDestroy");

        // By name, as the engine does; the plug-in's are private.
        internal static void Send(Object obj, string message) =>
            obj.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(obj, null);
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            Send(component, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.activeSelf || includeInactive
            ? gameObject.components.Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<Component>(includeInactive))).OfType<T>().ToArray()
            : [];
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new();

        /// <summary>
        /// Adds to the new parent without leaving an old one, and ignores null, unlike Unity.
        /// </summary>
        public void SetParent(Transform parent) => parent?.children.Add(this);
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
    }
}
