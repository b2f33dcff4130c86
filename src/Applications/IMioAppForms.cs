namespace QuabeLor.Applications
{
    /// <summary>
    /// Application with a user interface; it shows errors to the user.
    /// </summary>
    public interface IMioAppForms
    {
        /// <summary>
        /// Shows the message; true when the user asks to try again.
        /// </summary>
        bool ShowError(string message, bool fatal);
    }
}
