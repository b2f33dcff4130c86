namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report fonts, as the report designer uses it.
    /// </summary>
    public abstract class FonteListBusinessBase : ReportBusinessBase
    {
        protected FonteListBusinessBase(Fontes.IFonteList parent)
            : base(parent)
        {
        }
    }
}
