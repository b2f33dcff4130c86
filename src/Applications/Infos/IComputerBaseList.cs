namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// A list of workstations (IComputerBase).
    /// </summary>
    public interface IComputerBaseList
    {
    }
}
