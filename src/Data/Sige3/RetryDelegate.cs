namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Asked when the database cannot be reached; true means try again.
    /// </summary>
    public delegate bool RetryDelegate(string Message);
}
