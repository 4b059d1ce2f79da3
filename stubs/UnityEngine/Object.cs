// Stand-in for the Unity engine, which can't run here: objects, components and behaviours as the
// game's scripts use them. Not the engine's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// The object is dropped at the end of the frame in which t seconds have passed.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.destroyAt[(GameObject)obj] = Time.time + t;
        }

        /// <summary>
        /// Copies the object with copies of its components and their fields; fields that pointed
        /// at the original's own object or components point at the copy's. A prefab here is an
        /// inactive object kept out of the frame; its copy is active.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name);
            copy.SetActive(false);
            copy.tag = source.tag;
            copy.layer = source.layer;
            Dictionary<object, object> map = new Dictionary<object, object>();
            map[source] = copy;
            map[source.transform] = copy.transform;
            for (int i = 1; i < source.components.Count; i++)
            {
                Component component = (Component)Activator.CreateInstance(source.components[i].GetType());
                component.gameObject = copy;
                copy.components.Add(component);
                map[source.components[i]] = component;
            }
            for (int i = 1; i < source.components.Count; i++)
            {
                for (Type type = source.components[i].GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsDefined(typeof(NonSerializedAttribute)))
                        {
                            continue;
                        }
                        object value = field.GetValue(source.components[i]);
                        if (value != null && map.TryGetValue(value, out object mapped))
                        {
                            value = mapped;
                        }
                        field.SetValue(copy.components[i], value);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(true);
            return (T)map[original];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform => (Transform)components[0];

        /// <summary>
        /// Activating an object wakes its behaviours that have not been woken yet.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (Component component in components.ToArray())
                {
                    Engine.Awaken(component);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                Engine.Awaken(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeSelf;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;

        /// <summary>
        /// Runs the routine to its first yield now; after that it resumes once a frame, after
        /// Update.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.newCoroutines.Add((this, routine));
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
