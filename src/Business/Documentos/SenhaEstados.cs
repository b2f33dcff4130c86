namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The SenhaEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum SenhaEstados
    {
        Utilizada = 0,
        Emitida = 1
    }
}
