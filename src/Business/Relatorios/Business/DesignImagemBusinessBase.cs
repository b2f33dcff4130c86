using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Business
{
    /// <summary>
    /// Business side of a design image, as the report designer uses it.
    /// </summary>
    public abstract class DesignImagemBusinessBase : ReportBusinessBase
    {
        protected DesignImagemBusinessBase(Desenhos.IDesignImagem parent)
            : base(parent)
        {
        }
    }
}
