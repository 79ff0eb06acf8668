// Stand-in for Unity and TextMeshPro: only what SkillXPDisplay calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        /// <summary>
        /// Copies components shallowly, copies no children and leaves the name unset, whereas Unity
        /// clones the whole hierarchy and names the copy with a (Clone) suffix.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent) {
            GameObject copy = new GameObject();
            foreach (Component c in original.components)
                if (!(c is Transform)) copy.Add((Component)c.MemberwiseClone());
            parent.children.Add(copy.transform);
            return copy;
        }
    }

    public class GameObject : Object {
        internal List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public Transform transform;

        public GameObject() {
            Add(transform = new RectTransform());
        }

        internal void Add(Component component) {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() where T : class => components.Find(c => c is T) as T;

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// Matches direct children only, whereas Unity also accepts slash-separated paths.
        /// </summary>
        public Transform Find(string name) => children.Find(c => c.gameObject.name == name);
    }

    public class RectTransform : Transform {
        public Vector2 anchorMin, anchorMax, pivot, sizeDelta, anchoredPosition;
    }

    public struct Vector2 { public Vector2(float x, float y) { } }

    public static class Mathf {
        public static float Floor(float f) => (float)Math.Floor(f);
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
    }
}

namespace TMPro {
    public enum TextAlignmentOptions { Center, MidlineRight }
    public enum TextOverflowModes { Overflow }

    public class TMP_Text : UnityEngine.MonoBehaviour {
        public string text;
        public TextAlignmentOptions alignment;
        public float fontSize;
        public TextOverflowModes overflowMode;
        public bool enableWordWrapping;
    }
}
