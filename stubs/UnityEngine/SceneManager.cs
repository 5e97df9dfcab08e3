// A stand-in for the Unity engine, not the engine itself: scene loading asks, and the start loads.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene last asked for, by name or by build index, kept for the start to load.
        /// </summary>
        public static object requested;

        public static void LoadScene(string sceneName) => requested = sceneName;

        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;
    }
}
