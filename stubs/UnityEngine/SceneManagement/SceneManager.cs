// Stand-in for UnityEngine.SceneManagement: one scene at a time. LoadScene unloads the scene's objects (not
// those kept by DontDestroyOnLoad) at the end of the frame and raises sceneLoaded, where the program that
// plays Unity's part builds the new scene's objects.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded { get { return true; } }

        public GameObject[] GetRootGameObjects()
        {
            var list = new List<GameObject>();
            foreach (GameObject go in EngineLoop.SceneObjects()) if (go.transform.parent == null) list.Add(go);
            return list.ToArray();
        }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene { name = "Main", buildIndex = 0 };

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_Active; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex.ToString(), LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            var scene = new Scene { name = sceneName, buildIndex = int.TryParse(sceneName, out int i) ? i : 0 };
            EngineLoop.s_PendingSceneLoad = () =>
            {
                if (mode == LoadSceneMode.Single) EngineLoop.UnloadScene();
                s_Active = scene;
                sceneLoaded?.Invoke(scene, mode);
            };
        }
    }
}
