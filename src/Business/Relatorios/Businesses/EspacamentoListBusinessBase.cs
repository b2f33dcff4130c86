namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of spacing items, as the report designer uses it.
    /// </summary>
    public abstract class EspacamentoListBusinessBase : ReportBusinessBase
    {
        protected EspacamentoListBusinessBase(Desenhos.EspacamentoList parent)
            : base(parent)
        {
        }
    }
}
