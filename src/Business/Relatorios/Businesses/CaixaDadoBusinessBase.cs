namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a data box, as the report designer uses it.
    /// </summary>
    public abstract class CaixaDadoBusinessBase : ReportBusinessBase
    {
        protected CaixaDadoBusinessBase(Desenhos.ICaixaDado parent)
            : base(parent)
        {
        }
    }
}
