/*
 * Business object for a Total, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class TotalBusiness : TotalBusinessBase
    {
        public TotalBusiness(QuabeLor.Business.Relatorios.Totais.Total p) : base(p)
        {
        }

        /// <summary>
        /// The as cast yields null for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Totais.Total Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Totais.Total; }
        }
    }
}
