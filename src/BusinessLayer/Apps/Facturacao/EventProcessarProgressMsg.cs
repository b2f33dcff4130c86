namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// A billing run's current step, as text.
    /// </summary>
    public delegate void EventProcessarProgressMsg(string msg);
}
