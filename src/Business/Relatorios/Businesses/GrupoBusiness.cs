/*
 * Business object for a Grupo, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class GrupoBusiness : GrupoBusinessBase
    {
        public GrupoBusiness(QuabeLor.Business.Relatorios.Grupos.Grupo p) : base(p)
        {
        }

        /// <summary>
        /// The as cast yields null for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Grupos.Grupo Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Grupos.Grupo; }
        }
    }
}
