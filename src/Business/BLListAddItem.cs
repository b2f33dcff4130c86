namespace QuabeLor.Business
{
    /// <summary>
    /// Takes each item a list loads, in place of the list.
    /// </summary>
    public delegate void BLListAddItem(object item);
}
