/*
 * Business wrapper for a bus period that hands its parent record to BusPeriodoBusinessBase and
 * adds no behaviour.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Business.Pendentes.Vendas;
namespace QuabeLor.Sige3.Autocarros
{
    public class BusPeriodoBusiness : BusPeriodoBusinessBase
    {
        public BusPeriodoBusiness(ItblBusPeriodo parent)
            : base(parent)
        {
        }
    }
}
