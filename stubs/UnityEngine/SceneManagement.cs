// Plain stand-in for the Unity engine's scene manager (not Unity): LoadScene takes effect at the
// end of the frame, through the host's Engine.SceneLoader.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public Scene(string name) { this.name = name; }
    }

    public static class SceneManager
    {
        internal static Scene active;
        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}
