// Stand-in for the Unity engine: only the members that the scripts and the start call; nothing renders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Only adds to the new parent's children; unlike Unity, it neither removes the object from
        /// its old parent nor records the parent.
        /// </summary>
        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
            {
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            }
            return found;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class InputField : Component
    {
        public string text = "";
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Dropdown : Component
    {
        public List<OptionData> options = new List<OptionData>();
        int selected;

        public int value
        {
            get { return selected; }
            // Unlike Unity's Dropdown, setting the value here neither refreshes the caption nor
            // raises onValueChanged (this stub has no such event); it only clamps, as Unity does.
            set
            {
                if (options.Count > 0)
                {
                    selected = Math.Clamp(value, 0, options.Count - 1);
                }
            }
        }

        public class OptionData
        {
            public string text;
        }
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action listeners;

            public void AddListener(Action call)
            {
                listeners += call;
            }

            public void Invoke()
            {
                listeners?.Invoke();
            }
        }
    }
}
