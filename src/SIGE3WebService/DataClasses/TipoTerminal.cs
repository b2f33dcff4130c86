namespace SIGE3WebService.DataClasses
{
    using QuabeLor.Data;
    using QuabeLor.Sige3.Business;
    using QuabeLor;

    /// <summary>
    /// Types of terminals
    /// </summary>
    public enum TipoTerminal
    {
        /// <summary>
        /// Access Control
        /// </summary>
        Acesso,
        /// <summary>
        /// Attendance
        /// </summary>
        Assiduidade
    }

}
