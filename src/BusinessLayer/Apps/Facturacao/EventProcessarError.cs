namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// A billing run met an error.
    /// </summary>
    public delegate void EventProcessarError(ProcessarErrors error);
}
