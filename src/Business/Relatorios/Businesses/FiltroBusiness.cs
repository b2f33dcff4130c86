/*
 * Business object for a Filtro, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class FiltroBusiness : FiltroBusinessBase
    {
        public FiltroBusiness(QuabeLor.Business.Relatorios.Filters.Filtro p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Filters.Filtro Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Filters.Filtro; }
        }
    }
}
