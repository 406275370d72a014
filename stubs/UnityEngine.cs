// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here: only the members
// that src/ calls, plus Engine, which does what Unity does by itself (Start, Update and coroutines
// in frames of 0.02 s). It draws nothing and has no physics: the host's part moves objects and
// delivers triggers and touches with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);
        public void StartCoroutine(string methodName) => Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
        public void StopCoroutine(IEnumerator routine) => Engine.StopRoutines(r => r.Enumerator == routine);
        public void StopCoroutine(string methodName) => Engine.StopRoutines(r => r.Owner == this && r.Name == methodName);
        public void StopAllCoroutines() => Engine.StopRoutines(r => r.Owner == this);
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal List<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>().ToList();

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Unity stops the coroutines of an object that goes inactive, with its children's.
            Engine.StopRoutines(r => !r.Owner.gameObject.activeInHierarchy);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>Calls that method, private ones too, on each behaviour of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (var behaviour in Behaviours)
            {
                Engine.Call(behaviour, methodName, value);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float timeScale = 1f;
    }

    /// <summary>Saved keys, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key) => saved.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static string GetString(string key) => saved.TryGetValue(key, out var value) && value is string s ? s : "";
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetString(string key, string value) => saved[key] = value;
        public static void DeleteKey(string key) => saved.Remove(key);
        public static void DeleteAll() => saved.Clear();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Animator : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>There is no sound device here: it plays nothing.</summary>
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public static class Input
    {
        /// <summary>The host's part sets it, as the pointer would.</summary>
        public static Vector3 mousePosition;
    }

    /// <summary>
    /// What Unity does by itself: each frame of 0.02 s (times Time.timeScale) gives every enabled
    /// behaviour of an active object Start once, then Update, then goes on with the coroutines whose
    /// wait has passed.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Enumerator;
            public string Name;
            public int Frame;
            public double Until;
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
            {
                frame++;
                Time.deltaTime = 0.02f * Time.timeScale;
                time += Time.deltaTime;
                foreach (var behaviour in LiveBehaviours().Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                foreach (var behaviour in LiveBehaviours().Where(b => b.started))
                {
                    Call(behaviour, "Update");
                }
                // A wait counts from the frame it began in; 1e-4 s covers the frames' rounding.
                foreach (var routine in routines.Where(r => r.Frame < frame && r.Until - 1e-4 <= time).ToList())
                {
                    if (routines.Contains(routine))
                    {
                        Step(routine);
                    }
                }
            }
        }

        // Checked one by one, as an earlier call may switch a later object off.
        static IEnumerable<MonoBehaviour> LiveBehaviours() =>
            Objects.SelectMany(o => o.Behaviours).ToList().Where(b => b.enabled && b.gameObject.activeInHierarchy && Objects.Contains(b.gameObject));

        internal static object Call(MonoBehaviour target, string methodName, object value = null)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        /// <summary>Runs the coroutine at once up to its first yield.</summary>
        internal static void StartRoutine(MonoBehaviour owner, IEnumerator enumerator, string name)
        {
            var routine = new Routine { Owner = owner, Enumerator = enumerator, Name = name };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.Enumerator.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.Frame = frame;
            routine.Until = time + (routine.Enumerator.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        internal static void StopRoutines(Predicate<Routine> match) => routines.RemoveAll(match);

        /// <summary>Drops every object and coroutine of the old scene.</summary>
        internal static void Clear()
        {
            Objects.Clear();
            routines.Clear();
        }
    }
}
