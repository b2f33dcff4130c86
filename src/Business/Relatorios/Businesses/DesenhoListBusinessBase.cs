namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report drawings, as the report designer uses it.
    /// </summary>
    public abstract class DesenhoListBusinessBase : ReportBusinessBase
    {
        protected DesenhoListBusinessBase(Desenhos.IDesenhoList parent)
            : base(parent)
        {
        }
    }
}
