// Stand-in for the Unity engine's objects and player loop (not Unity's code): the scene's
// GameObjects and components, and the frames that run Start, Update, Invoke and coroutines.
// Engine is not part of Unity's API: it is what the host drives in place of Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The length of one frame in seconds, before Time.timeScale.</summary>
        public const float Step = 0.02f;

        /// <summary>The host's scene builders by scene name; each creates that scene's objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static float time;
        internal static int frame;
        internal static KeyCode key;
        internal static string levelToLoad;

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
            public float repeat;
            public int frame;
        }

        /// <summary>Every object of the loaded scene, inactive ones included.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>Destroys every object of the scene and builds the named one in its place.</summary>
        public static void Load(string name)
        {
            objects.Clear();
            destroyed.Clear();
            timers.Clear();
            levelToLoad = null;
            Application.loadedLevelName = name;
            Scenes[name]();
        }

        /// <summary>Runs one frame, with the given key pressed in it.</summary>
        public static void Frame(KeyCode pressed = KeyCode.None)
        {
            key = pressed;
            frame++;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                // Start and Update run whatever the behaviour's enabled flag says, and only
                // activeSelf is checked, where Unity skips both for a disabled script.
                if (behaviour.started && behaviour.gameObject.activeSelf)
                    Call(behaviour, "Update");
            }
            key = KeyCode.None;

            float delta = Time.deltaTime;
            foreach (Component component in objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList())
                component.Tick(delta);
            time += delta;

            foreach (Timer timer in timers.Where(t => t.routine == null && t.due <= time).ToList())
            {
                if (!timers.Contains(timer))
                    continue;
                if (timer.repeat > 0)
                    timer.due += timer.repeat;
                else
                    timers.Remove(timer);
                Call(timer.owner, timer.method);
            }
            foreach (Timer timer in timers.Where(t => t.routine != null && t.due <= time && t.frame < frame).ToList())
                Resume(timer);

            foreach (GameObject gameObject in destroyed)
            {
                objects.Remove(gameObject);
                timers.RemoveAll(t => t.owner.gameObject == gameObject);
            }
            destroyed.Clear();
            if (levelToLoad != null)
                Load(levelToLoad);
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        internal static object Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal static void Resume(Timer timer)
        {
            if (!timer.routine.MoveNext())
            {
                timers.Remove(timer);
                return;
            }
            WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
            timer.due = time + (wait == null ? 0 : wait.seconds);
            timer.frame = frame;
        }
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject with its components, as a new object of the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = false };
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                // Copy is a shallow MemberwiseClone, so a clone shares the original's
                // reference-type fields, such as an Animator's events dictionary, while Unity
                // copies serialized fields.
                Component clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            copy.SetActive(source.activeSelf);
            return copy;
        }

        /// <summary>Removes a GameObject at the end of the frame, with its invokes and coroutines.</summary>
        public static void Destroy(Object obj)
        {
            // Only GameObjects can be passed, since the cast throws for a component, and no
            // OnDestroy is sent, unlike Unity, which destroys components too and calls OnDestroy.
            Engine.destroyed.Add((GameObject)obj);
        }

        public static T FindObjectOfType<T>() where T : Component =>
            Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            // Deactivating sends nothing here, whereas Unity sends OnDisable.
            if (value)
                SendMessage("OnEnable");
        }

        /// <summary>Calls the named method on every script of this object.</summary>
        public void SendMessage(string methodName)
        {
            // A script lacking the method is skipped silently, while Unity's SendMessage by
            // default logs an error when no script on the object has it.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();

        /// <summary>The engine's own per-frame work for this component, with the frame's scaled time.</summary>
        internal virtual void Tick(float delta)
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.Timer timer = new Engine.Timer { owner = this, routine = (IEnumerator)Engine.Call(this, methodName) };
            Engine.timers.Add(timer);
            Engine.Resume(timer);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
