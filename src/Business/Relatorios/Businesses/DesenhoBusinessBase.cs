namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report drawing, as the report designer uses it.
    /// </summary>
    public abstract class DesenhoBusinessBase : ReportBusinessBase
    {
        protected DesenhoBusinessBase(Desenhos.Desenho parent)
            : base(parent)
        {
        }
    }
}
