namespace QuabeLor.Business.Remoting
{
    /// <summary>
    /// The central balance service a workstation reaches over .NET Remoting
    /// (tcp://host:port/Sige3Remoting).
    /// </summary>
    public interface ISige3Remoting
    {
        bool CheckConnection();

        /// <summary>
        /// The central balance of the account.
        /// </summary>
        decimal GetSaldo(long contaid);

        /// <summary>
        /// Sets the central balance of the account; false when it could not be saved.
        /// </summary>
        bool SetSaldo(long contaid, decimal valor);
    }
}
