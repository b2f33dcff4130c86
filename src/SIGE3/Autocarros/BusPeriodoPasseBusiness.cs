/*
 * Business wrapper for a bus period pass that adds a typed parent and creates pending bus sales on
 * the parent's database.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Data;

using QuabeLor.Business.Produtos;

namespace QuabeLor.Sige3.Autocarros
{
    public class BusPeriodoPasseBusiness : BusPeriodoPasseBusinessBase
    {
        public BusPeriodoPasseBusiness(ItblBusPeriodoPasse parent)
            : base(parent)
        {
            
        }

        /// <summary>
        /// Hides the base parent behind a BusPeriodoPasse cast, which throws if the parent is some
        /// other ItblBusPeriodoPasse type.
        /// </summary>
        public new BusPeriodoPasse _parent
        {
            get
            {
                return (BusPeriodoPasse)base._parent;
            }
        }
        public override ItblVendaPendenteBUS NewVendaPendenteBUS()
        {
            return new VendaPendenteBUS(_parent.Database);
        }
    }
}
