namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a group total, as the report designer uses it.
    /// </summary>
    public abstract class TotalBusinessBase : ReportBusinessBase
    {
        protected TotalBusinessBase(Totais.ITotal parent)
            : base(parent)
        {
        }
    }
}
