// Stand-in for the Unity engine, its UI and TextMeshPro.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum Color
    {
        white, green, blue, red
    }

    public class Object
    {
        /// <summary>
        /// Only a GameObject original works in this stub, while Unity also accepts a component and
        /// returns the matching component of the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var source = original as GameObject;
            var copy = new GameObject();
            var counterparts = new Dictionary<Component, Component> { [source.transform] = copy.transform };
            foreach (var component in source.components.Skip(1))
            {
                copy.components.Add(counterparts[component] = (Component)component.MemberwiseClone());
            }
            foreach (var clone in copy.components)
            {
                clone.gameObject = copy;
                foreach (var field in clone.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.GetValue(clone) is Component held && counterparts.TryGetValue(held, out var counterpart))
                    {
                        field.SetValue(clone, counterpart);
                    }
                }
            }
            copy.transform.parent = parent;
            parent.children.Add(copy.transform);
            return copy as T;
        }

        /// <summary>
        /// The object leaves its parent's children at once in this stub, whereas Unity destroys it
        /// at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var transform = (obj as GameObject).transform;
            transform.parent.children.Remove(transform);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new();
        public Transform transform;

        public GameObject() => transform = AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()).Prepend(GetComponent<T>()).OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component, IEnumerable
    {
        public Transform parent;
        internal List<Transform> children = new();

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }

    public class Image : MonoBehaviour
    {
        public Color color;
    }
}

namespace TMPro
{
    public class TMP_InputField : UnityEngine.MonoBehaviour
    {
        public string text;
    }

    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
