// Stand-in for the Unity engine, not the engine: objects, components, the scene and its game time,
// with only the members that the scripts, the start and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>Takes the object out of the scene at once.</summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            Scene.objects.Remove(obj as GameObject);
        }

        /// <summary>No scene is ever loaded again here, so there is nothing to keep.</summary>
        public static void DontDestroyOnLoad(Object obj) { }

        /// <summary>Puts a copy of the original, with copies of its components, into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            foreach (var component in original.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.SetActive(original.activeSelf);
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal bool woken;

        /// <summary>A new object stands in the scene, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Scene.objects.Add(this);
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>The first time an object of the loaded scene is made active, its components wake.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && !woken && Scene.loaded && Scene.objects.Contains(this))
            {
                Wake();
            }
        }

        internal void Wake()
        {
            woken = true;
            SendMessage("Awake");
            if (this)
            {
                SendMessage("Start");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method, public or not, on each component that has it.</summary>
        public void SendMessage(string method, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var found = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                var arguments = found?.GetParameters().Length == 1 ? new[] { value } : null;
                found?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the routine at once up to its first yield; game time resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Scene.Run(routine);
        }
    }

    /// <summary>
    /// The host's side of the engine: the live objects, loading, and game time, which moves only
    /// when the host advances it.
    /// </summary>
    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static float time;
        internal static bool loaded;
        static readonly List<(float due, IEnumerator routine)> pending = new List<(float, IEnumerator)>();

        /// <summary>An empty scene at game time zero, as at a new start of the app.</summary>
        public static void Clear()
        {
            objects.Clear();
            pending.Clear();
            time = 0;
            loaded = false;
            Application.Reset();
            Advertisements.Advertisement.shown.Clear();
        }

        /// <summary>Awake on the components of every active object, then Start on those not destroyed.</summary>
        public static void Load()
        {
            loaded = true;
            var active = objects.FindAll(o => o.activeSelf);
            active.ForEach(o => o.woken = true);
            active.ForEach(o => o.SendMessage("Awake"));
            active.ForEach(o => { if (o) o.SendMessage("Start"); });
        }

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                pending.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
            }
        }

        /// <summary>Moves game time on and resumes, in time order, all that falls due.</summary>
        public static void Advance(float seconds)
        {
            float end = time + seconds;
            while (true)
            {
                var next = pending.OrderBy(p => p.due).FirstOrDefault();
                if (next.routine == null || next.due > end)
                {
                    break;
                }
                pending.Remove(next);
                time = next.due;
                Run(next.routine);
            }
            time = end;
        }
    }
}
