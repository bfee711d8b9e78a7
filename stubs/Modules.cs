// Stand-in for the Unity engine's SceneManagement, UI and Advertisements modules: only what src/
// names.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager {
		// Deferred as the engine does: the load happens at the end of the current frame.
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.pendingScene = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.Advertisements
{
	// GameManager.cs names this namespace and calls nothing in it.
	public static class Advertisement {
	}
}
