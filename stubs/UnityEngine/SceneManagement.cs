// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement) and the UnityEngine.EventSystems
// namespace that three scripts import: the load rises to 0.9 over a few frames, then the host's builder for
// that build index makes the new scene.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        /// <summary>At once: what the host starts with.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            if (!Engine.HasScene(sceneBuildIndex))
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded");
                return null;
            }
            return Engine.loading = new AsyncOperation { buildIndex = sceneBuildIndex };
        }

        /// <summary>Every scene replaces the one before; only Single is used.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            return LoadSceneAsync(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.EventSystems
{
    static class Namespace
    {
    }
}
