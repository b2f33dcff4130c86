namespace QuabeLor
{
    /// <summary>
    /// A method that takes one argument and returns nothing (events and callbacks).
    /// </summary>
    public delegate void Sub<T>(T item);
}
