namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// A batch sale's progress, from 0 to 100.
    /// </summary>
    public delegate void EventVendaMultiplaProgress(int percent);
}
