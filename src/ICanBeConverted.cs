namespace QuabeLor
{
    /// <summary>
    /// A row that gives the object it stands for.
    /// </summary>
    public interface ICanBeConverted
    {
        object Convert();
    }
}
