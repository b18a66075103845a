namespace lib
{
    /// <summary>
    /// Results of an activity, shared by reference between the scene's managers.
    /// </summary>
    [System.Serializable]
    public class ActivityData
    {
        public int score;
        public int attempts;
        public int totalScore;
        public bool isCompleted;
        public bool isChecked;
    }
}
