namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The OcorrenciaAlertaEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum OcorrenciaAlertaEstados
    {
        Alerta = 0,
        Normal = 1
    }
}
