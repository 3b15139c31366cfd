// Stand-in for the Unity engine's scene loading: there are no scenes here, so it logs the scene
// asked for and keeps it for the host to read.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static string loadedScene;

		public static void LoadScene (int sceneBuildIndex) { LoadScene(sceneBuildIndex.ToString()); }

		public static void LoadScene (string sceneName) {
			Debug.Log("Load scene " + sceneName);
			loadedScene = sceneName;
		}
	}
}
