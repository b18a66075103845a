using UnityEngine;

namespace lib
{
    /// <summary>
    /// Questions of a quiz and, per question, its options split by '#' with the correct one first;
    /// " ... " separates the parts of an option that fill several blanks.
    /// </summary>
    public class MultipleChoiceData : ScriptableObject
    {
        public string[] questions;
        public string[] answers;
    }
}
