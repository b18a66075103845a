using UnityEngine;

namespace lib
{
    /// <summary>
    /// The activity of a scene: its save key (lessonID followed by sceneID) and its results.
    /// </summary>
    public class SceneData : MonoBehaviour
    {
        public string lessonID;
        public string sceneID;
        public bool enableSave;
        public ActivityData activityData = new ActivityData();
    }
}
