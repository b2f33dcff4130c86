using System;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Types.Enums;

namespace QuabeLor.Sige3.Utilizadores
{
    /// <summary>
    /// A user's canteen meals: buying (booking) them, offering them, eating them and reading the
    /// bookings. Meals are bought as a sale document of a meal line in the meal series (the
    /// internal meal series for internal documents); the document's integration books them.
    /// A user of null serves consumptions of a given booking without a user.
    /// </summary>
    public class Utilizador_Refeicoes : IUtilizador_Refeicoes
    {
        private readonly Utilizador _ut;

        public Utilizador_Refeicoes(Utilizador ut, Cartao cartao)
        {
            _ut = ut;
            Cartao = cartao;
        }

        /// <summary>
        /// The card the meals are taken with (null: any).
        /// </summary>
        public Cartao Cartao { get; private set; }

        private ProdutoRefeicao GetProdutoRefeicao(ItblRefeitorioList refeitorios, Periodo periodo, Produto produto, DateTime data)
        {
            ItblRefeitorio principal = null;
            foreach (ItblRefeitorio r in refeitorios)
            {
                principal = r;
                break;
            }
            RefeicaoAgenda agenda = RefeicaoAgenda.GetAgenda(principal, periodo, produto, data);
            RefeicaoRegra regra = agenda == null ? null : agenda.GetRegra(_ut, data);
            return new ProdutoRefeicao(data, refeitorios, periodo, produto, regra, null, agenda, _ut == null ? 0 : _ut.refUtilizadorClasse);
        }

        private static ItblTipoDocumentoSerie GetSerie(bool docInterno)
        {
            return QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, docInterno ? TipoConfiguracaoSerie.TipoDocRefeicaoInterno : TipoConfiguracaoSerie.TipoDocRefeicao, null);
        }

        /// <summary>
        /// Buys quant meals of the product for the date, charged to the user's account.
        /// </summary>
        public RefeicaoVendaResult Comprar(bool TransStart, ItblRefeitorioList refeitorios, Periodo periodo, Produto produto, DateTime data, bool testaSaldo, bool forcaMulta, IRefeicaoTag tag, double quant, bool testaRegra)
        {
            return Comprar(TransStart, refeitorios, periodo, produto, data, testaSaldo, forcaMulta, tag, quant, testaRegra, false, null);
        }

        private RefeicaoVendaResult Comprar(bool TransStart, ItblRefeitorioList refeitorios, Periodo periodo, Produto produto, DateTime data, bool testaSaldo, bool forcaMulta, IRefeicaoTag tag, double quant, bool testaRegra, bool docInterno, PrecoRefeicao preco)
        {
            if (_ut == null) return RefeicaoVendaResult.UtilizadorNull();
            if (produto == null) return RefeicaoVendaResult.ProdutoNull();
            if (periodo == null) return RefeicaoVendaResult.PeriodoNull();
            if (refeitorios == null || refeitorios.Count == 0) return RefeicaoVendaResult.RefeitorioInvalido();
            ProdutoRefeicao pr = GetProdutoRefeicao(refeitorios, periodo, produto, data);
            return pr.SellTicket(TransStart, GetSerie(docInterno), _ut.Conta, refeitorios, (int)quant, testaRegra, testaSaldo, true, tag, null, null, forcaMulta, preco);
        }

        /// <summary>
        /// Buys one meal for each date, all in one transaction: the first failure undoes the
        /// others and is returned. Unless multiplas, a date the user already has a meal of the
        /// period booked on is skipped.
        /// </summary>
        public RefeicaoVendaResult ComprarPeriodo(bool TransStart, ItblRefeitorioList refeitorios, Periodo periodo, Produto produto, List<DateTime> datas, bool testaSaldo, bool forcaMulta, IRefeicaoTag tag, bool testaRegra, bool multiplas, bool docInterno = false)
        {
            if (_ut == null) return RefeicaoVendaResult.UtilizadorNull();
            RefeicaoVendaResult res = RefeicaoVendaResult.Ok();
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                foreach (DateTime data in datas)
                {
                    if (!multiplas && GetMarcadasSaldo(data, periodo) > 0)
                        continue;
                    res = Comprar(false, refeitorios, periodo, produto, data, testaSaldo, forcaMulta, tag, 1, testaRegra, docInterno, null);
                    if (!res.IsOk())
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return res;
                    }
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return res;
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return RefeicaoVendaResult.Error(ex);
            }
        }

        /// <summary>
        /// Offers quant meals: booked through a meal document at no cost, whatever the balance.
        /// </summary>
        public RefeicaoVendaResult Oferta(bool TransStart, ItblRefeitorioList refeitorios, Periodo periodo, Produto produto, DateTime data, EscalaoRefeicao escalao, double quant)
        {
            return Comprar(TransStart, refeitorios, periodo, produto, data, false, false, null, quant, true, false, new PrecoRefeicao(0, false, 0));
        }

        /// <summary>
        /// Eats a meal: the given booking when there is one, else a booking of the user found by
        /// RefeicaoConsumoRequest. With testaProduto the user's booking must be of the product.
        /// </summary>
        public RefeicaoConsumoResult Consumir(ItblRefeitorioList refeitorios, Periodo periodo, DateTime data, int quant, bool registaConsumo, bool testaAcesso, ItblRefeicaoTurno turno, bool testaTurno, bool testaProduto, IRefeicaoTag tag, ItblProduto produto, Refeicao rm)
        {
            if (rm != null)
                return ConsumirMarcacao(rm, periodo, data, quant, registaConsumo);
            return new RefeicaoConsumoRequest(_ut, data, refeitorios, periodo).Consumir(quant, registaConsumo, testaAcesso, turno, testaTurno, tag, testaProduto ? produto : null, Cartao);
        }

        private RefeicaoConsumoResult ConsumirMarcacao(Refeicao rm, Periodo periodo, DateTime data, int quant, bool registaConsumo)
        {
            Utilizador ut = _ut ?? rm.Utilizador;
            if (rm.Saldo < quant)
                return RefeicaoConsumoResult.NaoTemRefeicaoMarcada(ut, rm.refRefeitorio);
            if (registaConsumo && Refeicao.AddConsumo(Sige3AppBase.Database, rm, ut, data, rm.Refeitorio, periodo ?? rm.Periodo, rm.Produto, quant) == null)
                return RefeicaoConsumoResult.ErroRegisto(ut, rm.refRefeitorio);
            return RefeicaoConsumoResult.Ok(ut, rm.refRefeitorio, rm.refPeriodo, rm.refProduto, quant, data);
        }

        /// <summary>
        /// Whether the user has a meal to eat in the period now, writing nothing.
        /// </summary>
        public RefeicaoConsumoResult ConsumirTeste(ItblRefeitorioList refeitorios, Periodo periodo, DateTime data)
        {
            return new RefeicaoConsumoRequest(_ut, data, refeitorios, periodo).Consumir(1, false, false, null, false, null, null, Cartao);
        }

        /// <summary>
        /// Whether the meal can be eaten, writing nothing.
        /// </summary>
        public RefeicaoConsumoResult GetCanConsumir(ItblRefeitorioList refeitorios, Periodo periodo, DateTime data, int quant, bool testaAcesso, ItblRefeicaoTurno turno, bool testaTurno, bool testaProduto, ItblProduto produto, IRefeicao rm)
        {
            Refeicao marcacao = rm as Refeicao;
            if (marcacao != null)
                return ConsumirMarcacao(marcacao, periodo, data, quant, false);
            return new RefeicaoConsumoRequest(_ut, data, refeitorios, periodo).Consumir(quant, false, testaAcesso, turno, testaTurno, null, testaProduto ? produto : null, Cartao);
        }

        /// <summary>
        /// The price of the product's meal for the escalão (no fine).
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicao(Produto produto, ItblEscalaoRefeicao escalao)
        {
            return new ProdutoRefeicao(Sige3AppBase.Now, null, null, produto, null, null).GetPrecoRefeicao(escalao);
        }

        /// <summary>
        /// The user's meals with bookings between the dates.
        /// </summary>
        public RefeicaoList GetMarcadas(DateTime inicio, DateTime fim)
        {
            RefeicaoList l = RefeicaoList.GetByUtilizadorDatas(_ut.ID, inicio, fim);
            l.RemoveAll(r => r.RefeicoesMarcadas <= 0);
            return l;
        }

        /// <summary>
        /// Booked meals of the user left to eat on the date in the canteen and period.
        /// </summary>
        public int GetMarcadasSaldo(DateTime data, Refeitorio refeitorio, Periodo periodo)
        {
            RefeicaoList l = new RefeicaoList(Sige3AppBase.Database);
            l.SelectByUtilizadorDataRefeitorioPeriodo(_ut, data, refeitorio, periodo);
            return l.GetSaldo();
        }

        private int GetMarcadasSaldo(DateTime data, Periodo periodo)
        {
            RefeicaoList l = new RefeicaoList(Sige3AppBase.Database);
            l.SelectByUtilizadorDataPeriodo(_ut, data, periodo);
            return l.GetSaldo();
        }

        /// <summary>
        /// The schedule of the product in the canteen and period on the date, or null.
        /// </summary>
        public RefeicaoAgenda GetAgenda(ItblRefeitorio refeitorio, ItblRefeicaoPeriodo periodo, ItblProduto produto, DateTime data)
        {
            return RefeicaoAgenda.GetAgenda(refeitorio, periodo, produto, data);
        }

        /// <summary>
        /// Per-user checks of booking the meal: with testaAgenda the schedule must exist, with
        /// testaRefeitorio it must serve one of the canteens.
        /// </summary>
        public RefeicaoVendaResult CanSell(ItblRefeitorioList refeitorios, ItblRefeicaoPeriodo periodo, ItblProduto produto, DateTime data, int quant, bool testaAgenda, bool testaRefeitorio, ISellSession sell, string nomePosto, bool testaRegra, List<IRefeicao> marcacoes, ItblRefeicaoAgenda agenda)
        {
            if (_ut == null) return RefeicaoVendaResult.UtilizadorNull();
            if (produto == null) return RefeicaoVendaResult.ProdutoNull();
            if (periodo == null) return RefeicaoVendaResult.PeriodoNull();
            RefeicaoAgenda ra = agenda as RefeicaoAgenda;
            if (testaAgenda && ra == null) return RefeicaoVendaResult.AgendaInvalida();
            if (testaRefeitorio && ra != null)
            {
                bool serve = false;
                if (refeitorios != null)
                    foreach (ItblRefeitorio r in refeitorios)
                        if (ra.Refeitorios.IndexOfID(r.ID) != -1)
                            serve = true;
                if (!serve) return RefeicaoVendaResult.RefeitorioInvalido();
            }
            return RefeicaoVendaResult.Ok();
        }

        /// <summary>
        /// The canteens the user eats at.
        /// </summary>
        public ItblRefeitorioList GetRefeitorios()
        {
            RefeitorioList l = new RefeitorioList(Sige3AppBase.Database);
            if (_ut != null)
                l.SelectRowByUtilizador(_ut.ID);
            return l;
        }
    }
}
