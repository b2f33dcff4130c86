using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Business
{
    /// <summary>
    /// Business side of a list of design images, as the report designer uses it.
    /// </summary>
    public abstract class DesignImagemListBusinessBase : ReportBusinessBase
    {
        protected DesignImagemListBusinessBase(Desenhos.IDesignImagemList parent)
            : base(parent)
        {
        }
    }
}
