namespace QuabeLor
{
    /// <summary>
    /// A call without arguments or result, to pass code to Invoke and to events.
    /// </summary>
    public delegate void Sub();
}
