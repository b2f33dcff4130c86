namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a spacing item, as the report designer uses it.
    /// </summary>
    public abstract class EspacamentoBusinessBase : ReportBusinessBase
    {
        protected EspacamentoBusinessBase(Desenhos.IEspacamento parent)
            : base(parent)
        {
        }
    }
}
