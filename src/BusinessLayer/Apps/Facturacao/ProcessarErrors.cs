namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// The errors a billing run reports through Processar.OnError. No caller names a member yet.
    /// </summary>
    public enum ProcessarErrors
    {
    }
}
