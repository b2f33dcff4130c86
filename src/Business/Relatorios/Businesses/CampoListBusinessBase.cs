namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report fields, as the report designer uses it.
    /// </summary>
    public abstract class CampoListBusinessBase : ReportBusinessBase
    {
        protected CampoListBusinessBase(Campos.ICampoList parent)
            : base(parent)
        {
        }
    }
}
