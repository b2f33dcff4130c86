namespace QuabeLor.BusinessLayer.Enums
{
    /// <summary>
    /// One entry of an enum drop-down list: the text shown and the stored integer.
    /// </summary>
    public interface IEnumItem
    {
        string Nome { get; }
        int Value { get; }
    }
}
