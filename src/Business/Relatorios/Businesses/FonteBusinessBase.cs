namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report font, as the report designer uses it.
    /// </summary>
    public abstract class FonteBusinessBase : ReportBusinessBase
    {
        protected FonteBusinessBase(Fontes.IFonte parent)
            : base(parent)
        {
        }
    }
}
