/*
 * Gives the point of sale its bus passes. It loads lists of passes, periods and zones from the
 * application database, checks whether a pass period or a single ticket can be sold, and then adds
 * it to a PosSession. Every check returns a BusVendaResult. Each Sell method adds a ProdutoBus
 * only when its check is ok, so a failed check leaves the session unchanged. The selling rules
 * come from the business object of the pass or period, called with the current application time.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Autocarros;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Produtos;
using QuabeLor.Business;

namespace QuabeLor.Sige3.Pos {
    public class PosBus {


        /// <summary>
        /// Cache filled on the first read of PassesList and not refreshed here, whereas
        /// GetPassesList reads the active passes again on every call.
        /// </summary>
        private BusPasseList _passes;
        
        public BusPasseList PassesList
        {
            get
            {
                if (_passes == null)
                {
                    _passes = GetPassesList();
                }
                return _passes;
            }
        }

        public BusPasseList GetPassesList()
        {
            BusPasseList l = new BusPasseList(Sige3AppBase.Database);
            l.SelectActivos();
            return l;
        }

        public BusPasseList GetPassesListUtilizador(Utilizador ut, bool retira100)
        {
            return GetPassesListUtilizador(ut, retira100, false);
        }

        public BusPasseList GetPassesListUtilizador(Utilizador ut, bool retira100, bool removerestricoes)
        {
            BusPasseList l = new BusPasseList(Sige3AppBase.Database, ut);
            l.SelectActivosUtilizador(ut, retira100, removerestricoes);
            return l;
        }

        public BusPeriodoPasseList GetPeriodosList(BusPasse passe)
        {
            // A null pass gives an empty period list rather than null, so callers can use the
            // result directly.
            if (passe == null) return new BusPeriodoPasseList(Sige3AppBase.Database);
            BusPeriodoPasseList l = new BusPeriodoPasseList(Sige3AppBase.Database, passe.Utilizador);
            l.SelectByProdutoID(passe.ProdutoID);
            return l;
        }

        public BusZonaList GetZonasList(BusPasse passe)
        {
            BusZonaList l = new BusZonaList(Sige3AppBase.Database);
            l.SelectByPasse(passe);
            return l;
        }


		public BusVendaResult CanSellPeriodo(BusPeriodoPasse passe)
		{
            if (passe == null || passe.Periodo == null)  return BusVendaResult.PeriodoNull();

            return passe.Periodo.GetBusiness().CanBuyPeriodo(Sige3AppBase.Now);
        }




        public BusVendaResult CanSell(Utilizador ut, BusPeriodoPasse passe, PosSession sell)
        {
            BusVendaResult r;

			// Checks run in order: a missing pass or product first, then a missing period. The
			// zone stays null when no user is given.
			if (passe == null || passe.Produto == null) return BusVendaResult.PasseNull();
			if (passe.BusPeriodo == null) return BusVendaResult.PeriodoNull();

			BusZona zona = null;

			if (ut != null ) zona = ut.GetZona();

			// Quantity is fixed at 1. Whether precedence and the sale period are checked comes
			// from the bus parameters.
			r = passe.GetBusiness().CanBuy(ut, Sige3AppBase.Now, 1, MioApplication.SIGE.Autocarro.Params.BUSVerificaPrecedencia, sell, new ProdutoBus(passe, zona), MioApplication.SIGE.Autocarro.Params.BUSVerificaPeriodoVenda);

            return r;
        }


        public BusVendaResult CanSell(Utilizador ut, BusPeriodoPasse passe)
        {
            return CanSell(ut, passe, null);
        }

        public BusVendaResult Sell(PosSession session, Utilizador ut, BusPeriodoPasse passe)
        {
            // Validated with no session. The product is then built with the user's own zone, the
            // same zone CanSell uses.
            BusVendaResult r = CanSell(ut, passe);

            if (!r.IsOk()) return r;

            session.AddProduct(new ProdutoBus(passe, ut.GetZona()));

			return BusVendaResult.Ok();
        }

        public BusVendaResult Sell(PosSession Session, Utilizador utilizador, BusPasse passe, BusZona zona)
        {
			// Tickets use the bilhete check, and the zone given by the caller is used instead of
			// the user's zone.
			BusVendaResult r = CanSellBilhete(utilizador, passe);

			if (!r.IsOk()) return r;
            Session.AddProduct(new ProdutoBus(passe, zona));

			return BusVendaResult.Ok();
        }


        public BusVendaResult CanSellBilhete(Utilizador ut, BusPasse passe)
        {
            if (passe == null) return BusVendaResult.BilheteNull();

            return passe.GetBusiness().CanBuyBilhete(ut, Sige3AppBase.Now, 1);
        }



    }
}
