// Stand-in for Unity's GameObject: a named object in the scene with its components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// The active object of that name. As no scene file is loaded, a name the scene lacks gets
        /// a new blank object at the origin, so that the scripts run.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return new GameObject(name);
        }

        /// <summary>
        /// The component of type T on this object. An engine or stand-in component the object
        /// lacks is added, as the scene's object had it; a game script is never added that way.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            T found = Existing<T>();
            if (found == null && typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract)
            {
                found = (T)AddComponent(typeof(T));
            }
            return found;
        }

        internal T Existing<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T found && !c.destroyed)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
            {
                bool present = components.Exists(c => required.type.IsInstanceOfType(c) && !c.destroyed);
                if (!present)
                {
                    AddComponent(required.type);
                }
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script && activeInHierarchy)
            {
                Engine.Send(script, "Awake");
                Engine.Send(script, "OnEnable");
            }
            return component;
        }

        /// <summary>
        /// Calls the named method on each script of this object; one with no parameter is called
        /// without the value.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!Engine.SendAll(this, methodName, value))
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
