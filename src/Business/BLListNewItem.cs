using QuabeLor.Data.Sige3;

namespace QuabeLor.Business
{
    /// <summary>
    /// Makes the item a list loads each row into.
    /// </summary>
    public delegate object BLListNewItem(Sige3Database db);
}
