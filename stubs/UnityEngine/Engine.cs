// Stand-in for the Unity engine's player loop: runs the scripts of the scene frame by frame,
// destroys what is due and loads scenes through the builder that the host hands in; no rendering, physics or sound.
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static Action<int> BuildScene;
        public static int Scene { get; private set; } = -1;
        public static readonly List<GameObject> Objects = new();
        internal static bool click;
        internal static double clock;
        internal static int? load;
        internal static readonly List<(Object what, double due)> doomed = new();

        // Runs one frame; true where it loaded a scene.
        public static bool Frame(bool mouseButtonUp)
        {
            click = mouseButtonUp;
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            var scripts = Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            // Here FixedUpdate runs once a frame unless time scale is 0; Unity runs it zero or
            // more times a frame on its own step.
            if (Time.timeScale != 0) scripts.ForEach(s => Call(s, "FixedUpdate"));
            scripts.ForEach(s => Call(s, "Update"));
            click = false;
            foreach (var (what, due) in doomed.Where(d => d.due <= clock + 1e-6).ToList())
            {
                doomed.Remove((what, due));
                if (what is GameObject gameObject) Objects.Remove(gameObject);
                else if (what is Component part) part.gameObject.components.Remove(part);
            }
            if (load is not int index) return false;
            load = null;
            Objects.Clear();
            doomed.Clear();
            Scene = index;
            BuildScene(index);
            return true;
        }

        // Calls a script's method where it declares one; its exception is logged as one line, as Unity's console does.
        internal static void Call(MonoBehaviour script, string name, object value = null)
        {
            var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }
    }
}
