using System;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Rules of a bus product in a sale (IProdutoBus): a pass for a period or a ticket.
    /// </summary>
    public class ProdutoBusBusinessBase
    {
        public ProdutoBusBusinessBase(IProdutoBus parent)
        {
            _parent = parent;
        }

        public IProdutoBus _parent { get; }

        /// <summary>
        /// A pass for a period follows the period-pass rules for the account's user; a ticket
        /// only needs its product.
        /// </summary>
        public BusVendaResult CanSell(int quant, ItblUtilizadorConta conta, ISellSession session, DateTime data, bool testaprecedencia, bool testaperiodovenda)
        {
            if (_parent.PeriodoPasse != null)
            {
                UtilizadorConta uc = conta as UtilizadorConta;
                Utilizador ut = uc == null ? null : uc.Utilizador;
                BusPeriodoPasse pp = _parent.PeriodoPasse as BusPeriodoPasse;
                if (pp == null) return BusVendaResult.PasseNull();
                return pp.GetBusiness().CanBuy(ut, data, quant, testaprecedencia, session, _parent, testaperiodovenda);
            }
            if (_parent.Passe == null)
                return BusVendaResult.BilheteNull();
            return BusVendaResult.Ok();
        }

        /// <summary>The same pass-for-period (or ticket) in the same zone.</summary>
        public bool IsTheSame(IProdutoBus bus)
        {
            if (bus == null) return false;
            long zona = _parent.Zona == null ? 0 : _parent.Zona.ID;
            long outraZona = bus.Zona == null ? 0 : bus.Zona.ID;
            if (zona != outraZona) return false;
            if (_parent.PeriodoPasse != null || bus.PeriodoPasse != null)
                return _parent.PeriodoPasse != null && bus.PeriodoPasse != null && _parent.PeriodoPasse.ID == bus.PeriodoPasse.ID;
            return _parent.Passe != null && bus.Passe != null && ((Produtos.Produto)_parent.Passe).ProdutoID == ((Produtos.Produto)bus.Passe).ProdutoID;
        }
    }
}
