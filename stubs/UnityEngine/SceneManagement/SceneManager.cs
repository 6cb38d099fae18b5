// Stand-in for UnityEngine.SceneManagement: one scene at a time. LoadScene unloads the scene's objects (not
// those kept by DontDestroyOnLoad) at the end of the frame and raises sceneLoaded, where the program that
// plays Unity's part builds the new scene's objects.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene { name = "Main" };

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_Active; }

        public static void LoadScene(string sceneName)
        {
            var scene = new Scene { name = sceneName };
            EngineLoop.s_PendingSceneLoad = () =>
            {
                EngineLoop.UnloadScene();
                s_Active = scene;
                sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
            };
        }
    }
}
