// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). No scene files: the start
// (example/) builds each screen. As in Unity, the scene changes after the current call returns,
// and the last one asked for wins.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        //A cena pedida, que o início abre depois da chamada
        public static string requestedScene;

        public static void LoadScene(string sceneName)
        {
            // Accepts any name, unlike Unity, which rejects scenes not in the build.
            requestedScene = sceneName;
        }
    }
}
