// Stand-in for the Unity engine's core: the scene's objects, the frame loop (Start, Update,
// coroutines and invokes, LateUpdate, deferred destroys, scene loads), scaled time, input, saved
// preferences, the console and the application calls that the game's scripts make.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        internal static string pendingScene;
        internal static AsyncOperation loading;
        internal static int frame;
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<Object> destroys = new List<Object>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public int frame;
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (Behaviour b in Behaviours())
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    IEnumerator routine = Call(b, "Start", null) as IEnumerator;
                    if (routine != null)
                        ((MonoBehaviour)b).StartCoroutine(routine);
                }
            }
            foreach (Behaviour b in Behaviours())
                if (b.started && Runs(b))
                    Call(b, "Update", null);
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.gameObject.destroyed || !c.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(c);
                else if (c.Ready() && !c.Step())
                    coroutines.Remove(c);
            }
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.frame < frame && i.at <= Time.time)
                {
                    invokes.Remove(i);
                    if (!i.owner.gameObject.destroyed)
                        Call(i.owner, i.method, null);
                }
            }
            foreach (Behaviour b in Behaviours())
                if (b.started && Runs(b))
                    Call(b, "LateUpdate", null);
            foreach (Object o in destroys.ToArray())
                Remove(o as GameObject);
            destroys.Clear();
            Input.keysDown.Clear();
            Input.keysUp.Clear();
            Input.axes.Clear();
            if (loading != null)
            {
                // In Unity, progress follows the real load. Here it rises 0.3 per frame: 0.3, 0.6,
                // then 0.9, and on the fourth frame isDone is set and the scene loads at the end
                // of that same frame.
                if (loading.progress >= 0.9f)
                {
                    loading.isDone = true;
                    loading.progress = 1;
                    pendingScene = loading.scene;
                    loading = null;
                }
                else
                {
                    loading.progress = System.Math.Min(0.9f, loading.progress + 0.3f);
                }
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        public static void Load(string name)
        {
            foreach (GameObject go in objects)
                go.destroyed = true;
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            loading = null;
            Debug.Log("Loaded scene " + name);
            scenes[name]();
        }

        internal static bool HasScene(string name)
        {
            if (scenes.ContainsKey(name))
                return true;
            Debug.Log("Error: Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            return false;
        }

        static List<Behaviour> Behaviours()
        {
            List<Behaviour> behaviours = new List<Behaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (b != null)
                        behaviours.Add(b);
                }
            }
            return behaviours;
        }

        static bool Runs(Behaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        static void Remove(GameObject go)
        {
            if (go == null || go.destroyed)
                return;
            go.transform.SetParent(null);
            Destroyed(go);
        }

        static void Destroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            while (go.transform.childCount > 0)
            {
                Transform child = go.transform.GetChild(0);
                child.SetParent(null);
                Destroyed(child.gameObject);
            }
        }

        internal static object Call(object target, string method, object value)
        {
            string key = target.GetType().FullName + "." + method;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = m;
            }
            if (m == null)
                return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float time;
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only these five keys exist in this stub, unlike Unity's full enum, so Enum.Parse in Host
        /// throws for any other key name.
        /// </summary>
        Escape, L, M, S, W
    }

    public static class Input
    {
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keysUp.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory here and are lost when the process ends. Unity keeps
        /// PlayerPrefs between runs.
        /// </summary>
        public static SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogException(System.Exception e)
        {
            System.Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Debug.Log("Open URL " + url);
        }

        public static void Quit()
        {
            // This only logs a line and the program keeps running. In a Unity player, Quit ends
            // the application.
            Debug.Log("Application quit");
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        internal string scene;
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SpaceAttribute : System.Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            if (Engine.HasScene(sceneName))
                Engine.pendingScene = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Engine.HasScene(sceneName))
                return null;
            Engine.loading = new AsyncOperation { scene = sceneName };
            return Engine.loading;
        }
    }
}
