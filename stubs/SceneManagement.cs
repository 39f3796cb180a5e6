// Stand-in for Unity's scene loading. Scenes are not files here: the host builds a scene's objects
// when sceneLoaded is raised.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        /// <summary>Destroys each object not given to DontDestroyOnLoad, then makes the scene the active one.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (!go.keep)
                {
                    Object.Destroy(go);
                }
            }
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active);
        }
    }
}
