// Stand-in for the engine's application, scene loading, settings and input: loading a scene
// unloads the current scene's objects and records the scene asked for; settings keep plain values;
// there is no input device: input reads what a host gives with EngineLoop.Press, Hold and SetAxis.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, not to Unity's console.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class AsyncOperation : YieldInstruction { }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static bool isQuitting { get; private set; }
        /// <summary>
        /// Only sets a flag, so frames keep running, unlike a Unity player, which exits.
        /// </summary>
        public static void Quit() => isQuitting = true;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadSceneAsync(index);
        public static AsyncOperation LoadLevelAsync(string name) => SceneManagement.SceneManager.LoadSceneAsync(name);
        public static AsyncOperation LoadLevelAsync(int index) => SceneManagement.SceneManager.LoadSceneAsync(index);
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; private set; } = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class QualitySettings
    {
        static int level;
        public static int vSyncCount { get; set; }
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// These are fixed values, not the real device's.
        /// </summary>
        public static string graphicsDeviceName => "Null Device";
        public static int graphicsShaderLevel => 50;
        public static bool supportsShadows => false;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
    }

    public enum KeyCode { UpArrow, DownArrow }

    /// <summary>No input device: a host's EngineLoop.Press/Hold/SetAxis give what a player does.</summary>
    public static class Input
    {
        internal static readonly System.Collections.Generic.HashSet<int> pressed = new System.Collections.Generic.HashSet<int>();
        internal static readonly System.Collections.Generic.HashSet<KeyCode> held = new System.Collections.Generic.HashSet<KeyCode>();
        internal static readonly System.Collections.Generic.Dictionary<string, float> axes = new System.Collections.Generic.Dictionary<string, float>();
        /// <summary>
        /// An axis that was never set reads 0 here, where Unity throws for an axis the input
        /// manager lacks.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetMouseButtonDown(int button) => pressed.Contains(button);
    }

    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "", buildIndex = -1 };
        internal static Scene? pending;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Loading by index leaves the name empty, and loading by name leaves buildIndex at -1;
        /// Unity fills in both from the loaded scene.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string name) => Load(new Scene { name = name, buildIndex = -1 });
        public static AsyncOperation LoadSceneAsync(int index) => Load(new Scene { name = "", buildIndex = index });

        static AsyncOperation Load(Scene scene)
        {
            pending = scene;
            return new AsyncOperation();
        }

        /// <summary>At the end of the frame the asked-for scene replaces the current one.</summary>
        internal static void FinishLoad()
        {
            if (pending == null) return;
            foreach (var go in Object.live.OfType<GameObject>().Where(g => g.transform.parent == null).ToList())
                Object.DestroyNow(go);
            active = pending.Value;
            pending = null;
        }
    }
}
