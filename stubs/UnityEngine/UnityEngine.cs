// Stand-in for Unity's engine (UnityEngine.dll), not Unity: only the members that SDKManager, the example
// and the tests call. Objects, messages by name, coroutines and timers run in frames that PlayerLoop drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        internal bool kept;

        /// <summary>
        /// Only the object passed here survives LoadScene in this stub; Unity also keeps the
        /// GameObject of a component passed in.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public static GameObject Find(string name)
        {
            return all.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                component.Wake();
            }
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                components.ForEach(component => component.Wake());
            }
        }

        /// <summary>
        /// A method no component has is skipped silently here; by default Unity logs an error when
        /// nobody receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            components.ForEach(component => component.Send(methodName, value));
        }
    }

    public class MonoBehaviour : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                PlayerLoop.Schedule(wait != null ? wait.seconds : 0, () => StartCoroutine(routine));
            }
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.Schedule(time, () =>
            {
                Send(methodName);
                InvokeRepeating(methodName, repeatRate, repeatRate);
            });
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
        }

        // Unity calls Awake, Start, Update, timers and messages by name, private methods too.
        internal void Send(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        LinuxEditor,
        Android
    }

    public static class Application
    {
        // Settable here, to play the phone's part.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxEditor;

        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        internal static KeyCode pressed;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == pressed;
        }
    }

    /// <summary>
    /// Stand-in only: what Unity's player does between frames, driven by the example and the tests.
    /// </summary>
    public static class PlayerLoop
    {
        static float time;
        static List<KeyValuePair<float, Action>> scheduled = new List<KeyValuePair<float, Action>>();

        internal static void Schedule(float delay, Action action)
        {
            scheduled.Add(new KeyValuePair<float, Action>(time + delay, action));
        }

        /// <summary>
        /// Runs a frame at the current time: Start once before the first Update, Update, then the timers and
        /// coroutines that are due; then the clock moves on by seconds.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            foreach (GameObject gameObject in GameObject.all.FindAll(gameObject => gameObject.activeSelf))
            {
                foreach (MonoBehaviour component in gameObject.components)
                {
                    if (!component.started)
                    {
                        component.started = true;
                        component.Send("Start");
                    }
                    component.Send("Update");
                }
            }
            List<KeyValuePair<float, Action>> due = scheduled.FindAll(item => item.Key <= time);
            scheduled.RemoveAll(item => item.Key <= time);
            due.ForEach(item => item.Value());
            Input.pressed = KeyCode.None;
            time += seconds;
        }

        /// <summary>
        /// Presses a key for the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.pressed = key;
        }

        /// <summary>
        /// A fresh run: no objects, no timers, the clock at 0, a new activity.
        /// </summary>
        public static void Reset()
        {
            time = 0;
            scheduled.Clear();
            GameObject.all.Clear();
            Input.pressed = KeyCode.None;
            com.unity3d.player.UnityPlayer.currentActivity = new com.unity3d.player.UnityPlayerActivity();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>
        /// Destroys the objects that are not kept by DontDestroyOnLoad.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            // Objects are destroyed at once here; Unity loads the scene in the next frame.
            GameObject.all.RemoveAll(gameObject => !gameObject.kept);
            activeScene.name = sceneName;
        }
    }
}
