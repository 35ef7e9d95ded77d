// A plain stand-in for the Unity engine: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component {
            // Only component types are copied, with default field values and no children; Unity's
            // Instantiate also copies field values and children.
            GameObject copy = new GameObject(null, original.gameObject.components.Where(c => !(c is Transform)).Select(c => c.GetType()).ToArray());
            copy.transform.localPosition = position;
            copy.transform.rotation = rotation;
            return copy.GetComponent<T>();
        }

        /// <summary>
        /// This only detaches the object from its parent, and the cast throws for components;
        /// Unity's Destroy removes the object, components included.
        /// </summary>
        public static void Destroy(Object obj) { ((GameObject)obj).transform.SetParent(null); }
    }

    public class GameObject : Object {
        internal List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public Transform transform { get { return (Transform)components[0]; } }

        public GameObject(string name, params Type[] types) {
            // Every object here gets a RectTransform first; Unity gives a plain Transform unless a
            // RectTransform is requested.
            foreach (Type type in types.Prepend(typeof(RectTransform))) {
                Component component = (Component)Activator.CreateInstance(type);
                component.gameObject = this;
                components.Add(component);
            }
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        public Vector3 localPosition, localScale;
        public Quaternion rotation;
        Transform parent;
        List<Transform> children = new List<Transform>();

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent) {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        // Walks a copy, so that children can be destroyed on the way.
        public IEnumerator<Transform> GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class RectTransform : Transform { public Vector2 sizeDelta, anchoredPosition; }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z) {
        public static readonly Vector3 zero;
    }

    public struct Quaternion { }

    public record struct Color32(byte r, byte g, byte b, byte a) {
        public static Color32 Lerp(Color32 x, Color32 y, float t) {
            return new Color32(Lerp(x.r, y.r, t), Lerp(x.g, y.g, t), Lerp(x.b, y.b, t), Lerp(x.a, y.a, t));
        }

        static byte Lerp(byte x, byte y, float t) { return (byte)Math.Round(x + (y - x) * t); }
    }

    public static class Mathf {
        public const float Deg2Rad = MathF.PI / 180;
        public static float Sin(float f) { return MathF.Sin(f); }
        public static float Cos(float f) { return MathF.Cos(f); }
    }

    public class PropertyAttribute : Attribute { }
}

namespace UnityEngine.UI {
    public class Image : Component { public Color32 color; }

    public class Button : Component {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Text : Component {
        public string text;
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
    }
}

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public class UnityEvent {
        UnityAction listeners;
        public void AddListener(UnityAction call) { listeners += call; }
        public void Invoke() { listeners?.Invoke(); }
    }
}
