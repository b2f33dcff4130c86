namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report field, as the report designer uses it.
    /// </summary>
    public abstract class CampoBusinessBase : ReportBusinessBase
    {
        protected CampoBusinessBase(Campos.ICampo parent)
            : base(parent)
        {
        }
    }
}
