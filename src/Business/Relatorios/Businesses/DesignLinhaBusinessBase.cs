namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a design line, as the report designer uses it.
    /// </summary>
    public abstract class DesignLinhaBusinessBase : ReportBusinessBase
    {
        protected DesignLinhaBusinessBase(Desenhos.IDesignLinha parent)
            : base(parent)
        {
        }
    }
}
