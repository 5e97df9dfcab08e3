// A stand-in for the Unity engine, not the engine itself: objects, components, scripts and coroutines,
// with only the members that the scripts in src/ call. Engine is the stand-in's own loop, which the start drives.
using System.Collections;

namespace UnityEngine
{
    public class GameObject
    {
        public readonly string name;
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A new object belongs to the scene that is loaded now.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Making an object inactive ends the coroutines of its scripts for good.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                Engine.routines.RemoveAll(r => r.owner.gameObject == this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class Collider : Component { }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the coroutine to its first yield at once; it goes on when its wait is over in game time.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

        public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.owner == this);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The stand-in's loop, which Unity runs itself: the scene's objects, game time and the coroutines waiting in it.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine, double until)> routines = new();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static double time;

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        /// <summary>
        /// Lets game time pass, going on with each coroutine, the earliest first, as its wait ends.
        /// </summary>
        public static void Wait(double seconds)
        {
            double end = time + seconds;
            while (routines.Any(r => r.until <= end))
            {
                var next = routines.MinBy(r => r.until);
                routines.Remove(next);
                time = next.until;
                Step(next.owner, next.routine);
            }
            time = end;
        }

        /// <summary>
        /// Calls the public method of that name, if it has one, on every script of every active object.
        /// </summary>
        public static void Send(string message)
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (o.activeSelf)
                    {
                        c.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(c, null);
                    }
                }
            }
        }

        /// <summary>
        /// One frame in which these keys went down: Update runs.
        /// </summary>
        public static void Frame(params KeyCode[] keys)
        {
            keysDown.UnionWith(keys);
            Send("Update");
            keysDown.Clear();
        }

        /// <summary>
        /// Unloads the scene: its objects go, and their coroutines end.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
        }
    }
}
