namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// A billing run's progress, from 0 to 1.
    /// </summary>
    public delegate void EventProcessarProgress(double percent);
}
