namespace QuabeLor.Business.Relatorios.Campos
{
    /// <summary>
    /// A field of a report group as the report designer sees it.
    /// </summary>
    public interface ICampo
    {
        Fontes.IFonte IFonteCampo { get; }
    }
}
