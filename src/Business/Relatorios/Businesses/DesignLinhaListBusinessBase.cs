namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of design lines, as the report designer uses it.
    /// </summary>
    public abstract class DesignLinhaListBusinessBase : ReportBusinessBase
    {
        protected DesignLinhaListBusinessBase(Desenhos.DesignLinhaList parent)
            : base(parent)
        {
        }
    }
}
