// Stand-in for the Unity engine: only what the scripts and the example call.
using System.Collections;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;
        /// <summary>
        /// This only records the name, whereas Unity actually loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion { public static Quaternion identity; }

    public static class Time { public static float time, deltaTime = 1 / 60f, fixedDeltaTime = 0.02f; }

    public class WaitForSeconds
    {
        public float end;
        public WaitForSeconds(float seconds) => end = Time.time + seconds;
    }

    public class Object
    {
        public string name;
        /// <summary>
        /// This makes a new empty object named with "(Clone)", whereas Unity copies the original
        /// and its components.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            new GameObject(original.name + "(Clone)") { transform = { position = position } };
        /// <summary>
        /// This removes the object at once, whereas Unity destroys it after the current frame.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new();
        internal List<Component> components = new();
        public Transform transform;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public bool enabled = true;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        public Transform Find(string name) => GameObject.scene.Find(g => g.transform.parent == this && g.name == name)?.transform;
    }

    public class Collider : Component { }
    public class BoxCollider : Collider { }

    public class MonoBehaviour : Component
    {
        List<IEnumerator> routines = new();
        object Call(string method, object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
        public void SendMessage(string methodName, params object[] args) => Call(methodName, args);
        /// <summary>
        /// This only stores the enumerator, so its first step waits for the next Tick. Unity runs a
        /// coroutine up to its first yield at once.
        /// </summary>
        public void StartCoroutine(string methodName) => routines.Add((IEnumerator)Call(methodName, null));
        public void StopAllCoroutines() => routines.Clear();

        // One frame: coroutines whose wait is over resume, unless stopped meanwhile.
        public void Tick()
        {
            Time.time += Time.deltaTime;
            foreach (var r in routines.ToList())
                if (routines.Contains(r) && !(r.Current is WaitForSeconds w && w.end > Time.time) && !r.MoveNext()) routines.Remove(r);
        }
    }

    public static class Resources
    {
        public static Object Load(string path) =>
            typeof(Resources).Assembly.GetManifestResourceInfo(path + ".prefab") == null ? null : new GameObject(path.Split('/')[^1]);
    }
}
