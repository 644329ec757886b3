// Stand-in for the Unity engine, not the engine itself: the scene's objects and their components,
// with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal virtual bool alive => true;

        /// <summary>False for null and for an object that Destroy has taken out of the scene.</summary>
        public static implicit operator bool(Object obj) => obj is not null && obj.alive;

        /// <summary>
        /// A new GameObject in the scene with a new component of each of the original's types, their
        /// public fields copied as the serializer copies them; Awake runs on it. Objects turn only
        /// about z here, so the clone keeps the identity rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (var component in original.components.Skip(1))
            {
                var type = component.GetType();
                var copy = clone.GetComponent(type) ?? clone.Add(type);
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(copy, field.GetValue(component));
            }
            clone.transform.position = position;
            clone.SendMessage("Awake");
            return clone;
        }

        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            var clone = Instantiate(original, original.transform.position, Quaternion.identity);
            clone.transform.SetParent(parent);
            return clone;
        }

        /// <summary>Takes the object and its children out of the scene at once.</summary>
        public static void Destroy(GameObject obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            GameObject.scene.Remove(obj);
            obj.transform.SetParent(null);
            foreach (Transform child in obj.transform) Destroy(child.gameObject);
        }

        /// <summary>The active objects of the scene, or their components of type T.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public string tag = "Untagged";

        /// <summary>An inactive object is a prefab: Find skips it, and its clones are active.</summary>
        public bool activeSelf { get; private set; } = true;

        public Transform transform => (Transform)components[0];

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Add(typeof(Transform));
            scene.Add(this);
            foreach (var type in components) AddComponent(type);
        }

        internal override bool alive => !destroyed;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public Component AddComponent(Type componentType)
        {
            var component = Add(componentType);
            Call(component, "Awake", null);
            return component;
        }

        internal Component Add(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.requiredComponent) == null) Add(required.requiredComponent);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method, private ones too, on each of this object's scripts that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray()) Call(component, methodName, value);
        }

        static void Call(Component component, string methodName, object value)
        {
            if (component is not MonoBehaviour) return;
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var arguments = method?.GetParameters().Length == 1 ? new[] { value } : null;
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        internal override bool alive => gameObject;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>Position and a turn about z (the game is 2D); enumerates its children.</summary>
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parent;

        public Vector3 position;
        public Vector3 eulerAngles;

        public Vector3 right => new Vector3(MathF.Cos(eulerAngles.z * MathF.PI / 180), MathF.Sin(eulerAngles.z * MathF.PI / 180), 0);

        public void Rotate(Vector3 eulers) => eulerAngles = new Vector3(0, 0, ((eulerAngles.z + eulers.z) % 360 + 360) % 360);

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }
}
