/*
 * Business object for a DesenhoGrupo, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class DesenhoGrupoBusiness : DesenhoGrupoBusinessBase
    {
        public DesenhoGrupoBusiness(QuabeLor.Business.Relatorios.Desenhos.DesenhoGrupo p) : base(p)
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.DesenhoGrupo Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Desenhos.DesenhoGrupo; }
        }
    }
}
