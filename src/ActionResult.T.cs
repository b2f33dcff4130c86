namespace QuabeLor
{
    /// <summary>
    /// Result of an action: its value, whether it went well, and the message.
    /// </summary>
    public class ActionResult<T> : Result<T>
    {
    }
}
