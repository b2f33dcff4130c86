namespace QuabeLor
{
    /// <summary>
    /// Builds the result of an action that gives a value (a document …) with its message.
    /// </summary>
    public static class ActionResult
    {
        public static ActionResult<T> New<T>(T value, string message, bool ok)
        {
            return new ActionResult<T> { Value = value, Message = message, Ok = ok };
        }
    }
}
