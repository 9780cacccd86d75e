// Stand-in for the Unity engine (not Unity's code): scene objects and their components. Activation
// follows Unity's life cycle: see MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>The last activeInHierarchy its components were told of.</summary>
        internal bool live;
        private bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// A new object is active at the root. Listing typeof(RectTransform) gives it a
        /// RectTransform, as UI objects have.
        /// </summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Host.objects.Add(this);
            Refresh();
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            Refresh();
        }

        /// <summary>
        /// Tells the components of this object and its children that they became active or
        /// inactive in the hierarchy. A script may change activation while being told, so each
        /// call checks again.
        /// </summary>
        internal void Refresh()
        {
            bool now = activeInHierarchy;
            if (now != live)
            {
                live = now;
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                {
                    if (now)
                    {
                        behaviour.Activated();
                    }
                    else
                    {
                        behaviour.Deactivated();
                    }
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Refresh();
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Host.behaviours.Add(behaviour);
                if (live)
                {
                    behaviour.Activated();
                }
            }
            return component;
        }

        /// <summary>
        /// Calls the named method, with the value when it takes one, on every MonoBehaviour of
        /// this object, enabled or not. Inactive objects get no messages.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = MonoBehaviour.FindMethod(behaviour.GetType(), methodName, 1)
                    ?? MonoBehaviour.FindMethod(behaviour.GetType(), methodName, 0);
                if (method != null)
                {
                    method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null);
                }
            }
        }

        /// <summary>
        /// The first active object with this name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            active = false;
            Refresh();
            foreach (Component component in components)
            {
                (component as MonoBehaviour)?.Destroyed();
                component.destroyed = true;
            }
            transform.Detach();
            Host.objects.Remove(this);
            base.DestroyNow();
        }
    }
}
