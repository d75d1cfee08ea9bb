// Stand-in for the Unity engine (not Unity): scene loads by name, at the end of the frame.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeScene { get; private set; } = "";
        public static event Action<string> sceneLoaded;

        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        internal static void Loaded(string sceneName)
        {
            activeScene = sceneName;
            sceneLoaded?.Invoke(sceneName);
        }

        internal static void Reset()
        {
            activeScene = "";
            sceneLoaded = null;
        }
    }
}
