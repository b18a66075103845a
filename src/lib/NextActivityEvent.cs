namespace lib
{
    /// <summary>
    /// Tells the lesson menu whether its "next activity" button is usable.
    /// </summary>
    public class NextActivityEvent
    {
        public bool isEnabled;
    }
}
