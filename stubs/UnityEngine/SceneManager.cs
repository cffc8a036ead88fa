// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement). The host builds the
// objects of each scene, as the scene file would.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static Scene active;

		/// <summary>The host's part: builds the objects of the named scene.</summary>
		public static System.Action<string> buildScene;

		public static Scene GetActiveScene() => active;

		/// <summary>The open scene's objects go away, the named scene becomes the active one and the host builds it.</summary>
		public static void LoadScene(string sceneName)
		{
			foreach (GameObject gameObject in GameObject.live.ToArray())
				Object.Destroy(gameObject);
			active = new Scene { name = sceneName };
			buildScene?.Invoke(sceneName);
		}

		public static void LoadSceneAsync(string sceneName)
		{
			LoadScene(sceneName);
		}
	}
}
