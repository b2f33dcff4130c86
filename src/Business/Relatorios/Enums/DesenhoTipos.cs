namespace QuabeLor.Business.Relatorios.Enums
{
    /// <summary>
    /// The DesenhoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum DesenhoTipos
    {
        Caixadados = 0,
        Imagem = 1,
        Relatorio = 2
    }
}
