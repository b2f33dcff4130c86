namespace QuabeLor.ApplicationUpdate
{
    /// <summary>
    /// How an update is installed.
    /// </summary>
    public enum Mode
    {
        /// <summary>The program updates itself and restarts.</summary>
        Update,
        /// <summary>A separate updater replaces the program (services).</summary>
        Updater,
        /// <summary>Updates with progress shown to the user.</summary>
        GUI,
        /// <summary>Updates shown to the user, without progress callbacks.</summary>
        GUINoCallBack
    }
}
