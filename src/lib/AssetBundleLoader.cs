using UnityEngine.SceneManagement;

namespace lib
{
    /// <summary>
    /// Loads a scene of a lesson's bundle and remembers the bundle, so the lesson menu of the same
    /// lesson can be loaded on exit.
    /// </summary>
    public class AssetBundleLoader
    {
        public static readonly AssetBundleLoader Instance = new AssetBundleLoader();

        public string LessonBundlePath;

        public void loadScene(string scene, string bundlePath, bool loadAsync)
        {
            LessonBundlePath = bundlePath;
            SceneManager.LoadSceneAsync(scene);
        }
    }
}
