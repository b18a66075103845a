using UnityEngine;

namespace lib
{
    /// <summary>
    /// The activity of a scene: its save key (lessonID followed by sceneID) and its results, which
    /// are kept under a key of their own.
    /// </summary>
    public class SceneData : MonoBehaviour
    {
        public string lessonID;
        public string sceneID;
        public bool enableSave;
        public ActivityData activityData = new ActivityData();

        void Awake()
        {
            SaveLoadManager.Instance.Load(lessonID + sceneID + "ActivityData", activityData);
        }

        void OnDestroy()
        {
            if (enableSave)
            {
                SaveLoadManager.Instance.Save(lessonID + sceneID + "ActivityData", activityData);
            }
        }
    }
}
