namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of data boxes, as the report designer uses it.
    /// </summary>
    public abstract class CaixaDadoListBusinessBase : ReportBusinessBase
    {
        protected CaixaDadoListBusinessBase(Desenhos.ICaixaDadoList parent)
            : base(parent)
        {
        }
    }
}
