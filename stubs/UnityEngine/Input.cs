// Stand-in for the Unity engine, which can't run here: input pressed by the host, the cursor,
// quitting, saved preferences (in memory) and scenes (names only). Not the engine's own code.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Space,
        Return,
        Escape
    }

    /// <summary>
    /// What the host pressed counts for the one frame that follows.
    /// </summary>
    public static class Input
    {
        internal static readonly List<KeyCode> keys = new List<KeyCode>();
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; internal set; }

        public static bool anyKeyDown => keys.Count > 0;

        public static bool GetKey(KeyCode key) => keys.Contains(key);

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit, so the host can see it and stop.
        /// </summary>
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>
    /// No scene file can be loaded here: the name is recorded as the active scene.
    /// </summary>
    public static class SceneManager
    {
        internal static string activeScene = "";

        public static void LoadScene(string sceneName)
        {
            activeScene = sceneName;
        }

        public static Scene GetActiveScene() => new Scene { name = activeScene };
    }
}
