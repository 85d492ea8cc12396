// Stand-in for the Unity engine: the members the game's scripts call, and no more.
// It draws nothing, simulates no physics and plays no real sound: Engine.cs runs the frames.
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null) Engine.doomed.Add((obj, Engine.clock + t));
        }

        // Copies the object and its components; fields that point at the original or its parts point at the copy's own.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            var map = new Dictionary<object, object> { [original] = copy };
            foreach (var part in original.components) map[part] = part.MemberwiseClone();
            copy.components = original.components.Select(part => (Component)map[part]).ToList();
            foreach (var part in copy.components)
                for (var type = part.GetType(); type != null; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(part) is { } value && map.TryGetValue(value, out var own)) field.SetValue(part, own);
            copy.transform = (Transform)map[original.transform];
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.parent = parent;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; internal set; }
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        /// <summary>
        /// This only sets the flag. Unity would also call OnEnable or OnDisable on the object's
        /// scripts, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        // Calls the method, public or private, on each script of this object that declares it.
        public void SendMessage(string methodName, object value = null)
        {
            // A name that no script declares does nothing here, whereas Unity's SendMessage logs
            // an error by default.
            foreach (var script in GetComponents<MonoBehaviour>()) Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        internal Transform parent;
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
    }

    public struct Quaternion
    {
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public float drag;
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    // Stands in for the speaker: prints what would be heard.
    public class AudioSource : Component
    {
        public float volume = 1;

        public void Play() => Console.WriteLine($"{gameObject.name} plays at volume {volume}");
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        /// <summary>
        /// Only button 0 ever reports a release here, and only in a frame the host runs as a click.
        /// Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.click;
    }

    // Ints and floats by key, kept in a small text file in the working directory.
    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, float> values;

        static Dictionary<string, float> Values => values ??= System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture))
            : new();

        public static int GetInt(string key, int defaultValue = 0) => (int)GetFloat(key, defaultValue);

        public static float GetFloat(string key, float defaultValue = 0) => Values.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => SetFloat(key, value);

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
            // The file is written on every set, whereas Unity writes to disk on quit or on
            // PlayerPrefs.Save.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => System.IO.File.WriteAllLines(File, Values.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool QuitAsked { get; private set; }

        public static void Quit() => QuitAsked = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Returns no AsyncOperation, unlike Unity. The new scene is built only at the end of the
        /// next engine frame.
        /// </summary>
        public static void LoadSceneAsync(int sceneBuildIndex) => Engine.load = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}
