// Plain stand-in for the Unity engine (see Vectors.cs): objects, game objects, components and the
// transform chain. Instantiate copies an object with its components and children the way the
// engine copies serialised data: public fields are copied, lists and arrays are new copies (empty
// where they were null), and references to objects inside the copied tree point to their copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            Transform source = Source(original).transform;
            return Copy(original, source.localPosition, source.localRotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Copy(original, position, rotation);
        }

        static T Copy<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(Source(original), null, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            return (T)map[original];
        }

        static GameObject Source(Object original)
        {
            return original as GameObject ?? ((Component)original).gameObject;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Skip(1))
            {
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            }
            if (parent != null)
            {
                copy.transform.SetParent(parent);
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        /// <summary>
        /// Copies the public fields of one component onto another; map points objects of the copied
        /// tree to their copies.
        /// </summary>
        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in source.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsInitOnly))
            {
                f.SetValue(target, CopyValue(f.GetValue(source), f.FieldType, map));
            }
        }

        static object CopyValue(object value, Type type, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (o != null)
            {
                return map.ContainsKey(o) ? map[o] : o;
            }
            if (type.IsArray)
            {
                Array source = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
                Array array = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    array.SetValue(CopyValue(source.GetValue(i), type.GetElementType(), map), i);
                }
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value ?? list)
                {
                    list.Add(CopyValue(item, type.GetGenericArguments()[0], map));
                }
                return list;
            }
            if (value != null && type.IsClass && type.IsSerializable && type != typeof(string))
            {
                object copy = Activator.CreateInstance(type, true);
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The project's tag list; any other tag throws, as the engine does.
        /// </summary>
        static readonly string[] tags = { "Untagged", "MainCamera", "Points", "Scaner", "Colunm", "Beam" };

        internal readonly List<Component> components = new List<Component>();
        string tagName = "Untagged";
        bool active = true;
        internal bool asset;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public string tag
        {
            get { return tagName; }
            set
            {
                if (!tags.Contains(value))
                {
                    throw new InvalidOperationException("Tag: " + value + " is not defined.");
                }
                tagName = value;
            }
        }

        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// In the scene unless its root was made a prefab by the host.
        /// </summary>
        internal bool inScene
        {
            get { return transform.parent == null ? !asset : transform.parent.gameObject.inScene; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// A new component starts with empty lists and arrays where its fields hold none, as the
        /// engine's serialiser leaves them.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Object.CopyFields(c, c, new Dictionary<Object, Object>());
            return (T)Attach(c);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Engine.components.Add(c);
            return c;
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

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// Position and rotation relative to the parent; world values go through the parent chain.
    /// localScale is the object's own size only: it is not passed on to children.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        /// <summary>
        /// Keeps the world position and rotation.
        /// </summary>
        public void SetParent(Transform p)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            position = worldPosition;
            rotation = worldRotation;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine at once up to its first yield; the frame loop resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { steps = routine });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
