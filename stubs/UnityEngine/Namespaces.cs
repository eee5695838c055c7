// Stand-in for the Unity engine's UnityEngine.UI and UnityEngine.SceneManagement namespaces,
// which src imports: the scene manager loads through the same queue as Application.LoadLevelAsync.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(string sceneName) { return Application.LoadLevelAsync(sceneName); }
	}
}

// src imports UnityEngine.UI and uses none of it: a namespace needs a type to be seen from another
// assembly, so it holds one.
namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour { }
}
