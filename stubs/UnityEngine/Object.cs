// Stand-in for Unity's Object, GameObject, Component, MonoBehaviour and Transform.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        /// <summary>
        /// False for null and, as in Unity, for an object that has been destroyed.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Copies a GameObject with its tag, components and public field values; a reference to the
        /// template or one of its components points at the clone's.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var template = original as GameObject;
            var clone = new GameObject(template.name + "(Clone)");
            clone.tag = template.tag;
            clone.transform.position = position;
            clone.transform.localScale = template.transform.localScale;

            var copies = new Dictionary<object, object> { { template, clone }, { template.transform, clone.transform } };
            foreach (var component in template.components)
            {
                var copy = (Component)Activator.CreateInstance(component.GetType());
                copy.gameObject = clone;
                clone.components.Add(copy);
                copies[component] = copy;
            }
            foreach (var component in template.components)
            {
                // Only public fields carry over in this stub; Unity's Instantiate also copies
                // private serialized fields and the object's children.
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = field.GetValue(component);
                    object copied;
                    if (value != null && copies.TryGetValue(value, out copied)) value = copied;
                    field.SetValue(copies[component], value);
                }
            }

            clone.SetActive(template.activeSelf);
            return clone as T;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.toDestroy.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;

        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
            // Only Awake follows here; Unity would also send OnEnable when activating and
            // OnDisable when deactivating.
            if (active) Engine.AwakeAll(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.AwakeAll(this);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        /// <summary>
        /// Active objects of the loaded scene only, never the templates.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty result in this stub, whereas Unity throws.
            return Engine.Objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { behaviour = this, method = methodName, next = Time.time + time, rate = repeatRate });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// No hierarchy here, so the world scale is the local one.
        /// </summary>
        public Vector3 lossyScale { get { return localScale; } }

        public void Translate(Vector3 translation)
        {
            // Ignores rotation, unlike Unity, whose Translate moves along the object's own axes by
            // default.
            position += translation;
        }
    }
}
