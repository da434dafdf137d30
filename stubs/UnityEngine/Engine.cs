// Plain stand-in for the Unity engine (see Vectors.cs): the frame loop, trigger overlaps, key and
// mouse input, quitting and JSON. Engine is the host's side: the program that plays the engine's
// part builds its scene in code, then calls Frame again and again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    /// <summary>
    /// Each frame: the clock moves on, trigger overlaps that begin call OnTriggerEnter on both
    /// sides, new components of active objects get Awake and then (when enabled) Start, the object
    /// under the pointer gets OnMouseOver when it has a collider, enabled started components get
    /// Update, and coroutines whose wait is over resume. Components added during a frame join the
    /// next one. Errors in the scripts are not caught.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>
        /// The loop's clock in seconds, and the number of frames run.
        /// </summary>
        public static double time;
        public static int frameCount;
        /// <summary>
        /// Set by Application.Quit; Frame does nothing after it.
        /// </summary>
        public static bool quit;
        /// <summary>
        /// The object the pointer is over, as the host says.
        /// </summary>
        public static GameObject pointerOver;

        internal class Routine
        {
            internal IEnumerator steps;
            internal double until;
            internal int frame;
        }

        /// <summary>
        /// An object kept out of the scene, as a prefab is: it gets no frames and no overlaps, and
        /// Instantiate puts its copies in the scene.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.asset = true;
            return prefab;
        }

        /// <summary>
        /// The key counts as pressed down during the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        /// <summary>
        /// Empties the scene and resets the clock and input.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            components.Clear();
            routines.Clear();
            awoken.Clear();
            started.Clear();
            touching.Clear();
            pressed.Clear();
            down.Clear();
            time = 0;
            frameCount = 0;
            quit = false;
            pointerOver = null;
        }

        internal static IEnumerable<GameObject> Scene()
        {
            return objects.Where(g => g.inScene);
        }

        public static void Frame(float seconds)
        {
            if (quit)
            {
                return;
            }
            time += seconds;
            frameCount++;
            down = pressed;
            pressed = new HashSet<KeyCode>();
            Triggers();
            List<MonoBehaviour> scripts = components.OfType<MonoBehaviour>().Where(c => c.gameObject.inScene).ToList();
            foreach (MonoBehaviour c in scripts.Where(c => c.gameObject.activeInHierarchy && awoken.Add(c)))
            {
                Send(c, "Awake");
            }
            foreach (MonoBehaviour c in scripts.Where(c => c.gameObject.activeInHierarchy && c.enabled && awoken.Contains(c) && started.Add(c)))
            {
                Send(c, "Start");
            }
            if (pointerOver != null && pointerOver.inScene && pointerOver.activeInHierarchy && pointerOver.GetComponent<Collider>() != null)
            {
                foreach (MonoBehaviour c in pointerOver.components.OfType<MonoBehaviour>().ToList())
                {
                    Send(c, "OnMouseOver");
                }
            }
            foreach (MonoBehaviour c in scripts.Where(c => c.gameObject.activeInHierarchy && c.enabled && started.Contains(c)))
            {
                Send(c, "Update");
            }
            foreach (Routine r in routines.ToList().Where(r => r.frame < frameCount && time >= r.until))
            {
                routines.Remove(r);
                Resume(r);
            }
        }

        /// <summary>
        /// Runs a coroutine up to its next yield and keeps it while it has more. A WaitForSeconds
        /// holds it that long on the clock; anything else yielded holds it one frame.
        /// </summary>
        internal static void Resume(Routine r)
        {
            if (r.steps.MoveNext())
            {
                WaitForSeconds wait = r.steps.Current as WaitForSeconds;
                r.until = time + (wait == null ? 0 : wait.seconds);
                r.frame = frameCount;
                routines.Add(r);
            }
        }

        /// <summary>
        /// Calls the script's method of that name, public or not, when it has one.
        /// </summary>
        static void Send(MonoBehaviour c, string message, params object[] args)
        {
            string key = c.GetType().FullName + "." + message;
            if (!messages.ContainsKey(key))
            {
                MethodInfo found = null;
                for (Type t = c.GetType(); found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                }
                messages[key] = found;
            }
            try
            {
                messages[key]?.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// Finds the pairs of active colliders, one of them a trigger, that overlap in world space:
        /// sphere with sphere, or sphere with box. Two boxes are not tested against each other.
        /// </summary>
        static void Triggers()
        {
            var all = components.OfType<Collider>().Where(c => c.gameObject.inScene && c.gameObject.activeInHierarchy)
                .Select(c => new { c, at = c.transform.position, reach = c is SphereCollider ? ((SphereCollider)c).radius : (((BoxCollider)c).size / 2).magnitude })
                .OrderBy(e => e.at.x - e.reach).ToList();
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Count; i++)
            {
                for (int j = i + 1; j < all.Count && all[j].at.x - all[j].reach <= all[i].at.x + all[i].reach; j++)
                {
                    Collider a = all[i].c, b = all[j].c;
                    if ((a.isTrigger || b.isTrigger) && Overlap(a, all[i].at, b, all[j].at))
                    {
                        now.Add(Tuple.Create(a, b));
                        now.Add(Tuple.Create(b, a));
                        if (!touching.Contains(Tuple.Create(a, b)))
                        {
                            foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter", b);
                            foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter", a);
                        }
                    }
                }
            }
            touching = now;
        }

        static bool Overlap(Collider a, Vector3 atA, Collider b, Vector3 atB)
        {
            SphereCollider sa = a as SphereCollider, sb = b as SphereCollider;
            if (sa != null && sb != null)
            {
                return Vector3.Distance(atA, atB) <= sa.radius + sb.radius;
            }
            if (sa == null && sb == null)
            {
                return false;
            }
            SphereCollider sphere = sa ?? sb;
            BoxCollider box = (BoxCollider)(sa == null ? a : b);
            Vector3 local = Quaternion.Inverse(box.transform.rotation) * ((sa == null ? atB : atA) - (sa == null ? atA : atB));
            Vector3 half = box.size / 2;
            Vector3 nearest = new Vector3(Math.Max(-half.x, Math.Min(half.x, local.x)), Math.Max(-half.y, Math.Min(half.y, local.y)), Math.Max(-half.z, Math.Min(half.z, local.z)));
            return Vector3.Distance(local, nearest) <= sphere.radius;
        }
    }

    public enum KeyCode
    {
        Escape,
        Mouse0
    }

    public static class Input
    {
        /// <summary>
        /// True during the frame after the host pressed the key.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.down.Contains(key);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    /// <summary>
    /// Handed on to Newtonsoft.Json, over public fields only.
    /// </summary>
    public static class JsonUtility
    {
        class PublicFields : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return objectType.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>().ToList();
            }
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new PublicFields() };

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, settings);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, settings);
        }
    }

    /// <summary>
    /// Named by a using alias in the scripts; nothing in it is used.
    /// </summary>
    public class Ping
    {
    }
}
