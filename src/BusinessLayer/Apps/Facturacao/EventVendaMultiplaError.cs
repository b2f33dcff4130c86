namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// A batch sale met an error.
    /// </summary>
    public delegate void EventVendaMultiplaError(ErrorsVendaMultipla erro);
}
