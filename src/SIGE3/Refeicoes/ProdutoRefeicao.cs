/*
 * Represents one meal product offered in a given period on a given date for a list of canteens,
 * with an optional rule, agenda entry and list of existing bookings, and provides its sale checks,
 * pricing, ticket sales and cancellations. Every CanSell overload funnels into the ten-argument
 * CanSell, which runs the product stock test, then the user's booking test, then the rule test.
 * Pricing starts from a per-account, table or bracket price, then adjusts it by account type and
 * by any agenda pre-sale discount. SellTicket prices the meal and writes an integrated document,
 * while the Anula overloads write a reversal document linked to the original document.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Applications;
using QuabeLor.Business;

using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Documentos.Tipos;

using QuabeLor.Business.Documentos;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Sige3.Utilizadores;
using QuabeLor.Business.Licences;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Pos;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Business.Menus;
using QuabeLor.Business.Subsidios;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ArtigosApoio;
using QuabeLor.Strings;


namespace QuabeLor.Sige3.Refeicoes
{
    /// <summary>
    /// Carries the date, canteens, period, product, rule and agenda entry given at construction.
    /// Only ClasseID can be changed afterwards; the other values are read through getter-only
    /// properties.
    /// </summary>
    [DebuggerDisplay("{Produto.DisplayName} - {Periodo.DisplayName}")]
    public class ProdutoRefeicao : IProdutoRefeicao
    {
        /// <summary>
        /// Reads the application clock, so sale and cancellation checks use the same notion of the
        /// current time as the rest of the application.
        /// </summary>
        public DateTime Now { get { return Sige3AppBase.Now; } }
        protected ItblRefeitorioList _refeitorios = null;
        protected ItblRefeicaoAgenda _agenda = null;
        protected ItblRefeicaoPeriodo _periodo = null;
        protected ItblProduto _produto = null;
        protected ItblRefeicaoRegra _regra = null;
        protected DateTime _data;

        public ItblRefeitorioList Refeitorios { get { return _refeitorios; } }
        public ItblRefeicaoAgenda Agenda { get { return _agenda; } }
        public ItblRefeicaoPeriodo Periodo { get { return _periodo; } }
        public ItblProduto Produto { get { return _produto; } }
        public ItblRefeicaoRegra Regra { get { return _regra; } }
        public DateTime Data { get { return _data; } }

        /// <summary>
        /// Class identifier given at construction; it is returned by GetClasseUtilizador.
        /// </summary>
        public long ClasseID { get;  set;}

        /// <summary>
        /// This overload and the ones below fill in defaults and end in the ten-argument CanSell;
        /// the sell session, when given, is passed through to the product and booking checks.
        /// </summary>
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios) { return CanSell(quant, conta, refeitorios, (ISellSession)null); }
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, bool testregra) { return CanSell(quant, conta, refeitorios, (ISellSession)null, testregra, true); }
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, ISellSession sell) { return CanSell(quant, conta, refeitorios, sell, "");  } 
        /// <summary>
        /// With no account, the user is null and the account-type test is turned off, so the
        /// anonymous path in the main CanSell decides. With an account, its owner is resolved and
        /// all tests run, including the rule and canteen tests.
        /// </summary>
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, ISellSession sell, string NomePosto)
        {
            if (conta == null)
                return CanSell(null, null, refeitorios, quant, true, true, false, sell, true);
            
            var ut = conta.GetBusiness().GetUtilizador();
            
            return CanSell(ut, conta, refeitorios, quant, true, true, true, sell, true);
        }
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, bool testregra, bool testeRefeitorio) { return CanSell(quant, conta, refeitorios, testregra, testeRefeitorio, ""); }
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, bool testregra, bool testeRefeitorio, string NomePosto)
        { return CanSell(quant, conta, refeitorios, (ISellSession)null, testregra, testeRefeitorio); }
        /// <summary>
        /// Same as the previous overload, but the caller chooses whether the rule and canteen tests
        /// run. The null-account path still forces the rule test on.
        /// </summary>
        public RefeicaoVendaResult CanSell(int quant, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, ISellSession sell, bool testregra, bool testeRefeitorio)
        {
            if (conta == null)
                return CanSell(null, null, refeitorios, quant, true, true, false, sell, testeRefeitorio);

            var ut = conta.GetBusiness().GetUtilizador();

            return CanSell(ut, conta, refeitorios, quant, testregra, true, true, sell, testeRefeitorio);
        }
        public RefeicaoVendaResult CanSell(ItblUtilizador ut, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, int quant, bool testRegra, bool testStock, bool testContaTipo, ISellSession sell, bool testeRefeitorio)
        { return CanSell(ut, conta, refeitorios, quant, testRegra, testStock, testContaTipo, sell, testeRefeitorio, ""); }

        /// <summary>
        /// Virtual so subclasses can change the policy. By default, sales with no user are allowed
        /// only when the application parameter for cash meal sales is set.
        /// </summary>
        public virtual bool GetCanSellUtilizadorNull()
        {
            return MioApplication.Params.RefeicoesVendasDinheiro;
        }

        /// <summary>
        /// Computes the bracket price, subtracts any agenda discount, and keeps the fine only when
        /// one is requested and the bracket defines a non-zero fine. For example, with a bracket
        /// price of 5.00 and a discount of Key 1 and Value 0.50, the price becomes 4.50. With Key 2
        /// and Value 20, it becomes 5.00 * 80 / 100 = 4.00. A default pair, with Value 0, leaves
        /// the price untouched.
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicao(ItblEscalaoRefeicao escalao, bool isMulta)
        {
            // A discount is only looked up when both an agenda entry and a bracket exist. The
            // class passed is 0.
            KeyValuePair<int, double> desconto = (Agenda != null && escalao != null ? DescontoByRefeicaoAgenda(Agenda.ID,escalao.ID, 0) : new KeyValuePair<int, double>());
            decimal preco = GetPrecoByEscalao(escalao);
            PrecoRefeicao precoComMulta = GetPrecoComMultaByEscalao(escalao);
            // Reassigning the parameter means a fine is reported only if the bracket actually has
            // one, even when the caller asked for it.
            isMulta = isMulta && precoComMulta.Multa != 0;
            if (desconto.Value != 0)
            {
                if (desconto.Key == 1)
                {
                    preco -= (decimal)desconto.Value;
                }
                else
                {
                    preco *= (100 - (decimal)desconto.Value) / 100;
                }
            }
            if (isMulta) return new PrecoRefeicao(preco, true, precoComMulta.Multa);
            else return new PrecoRefeicao(preco, false, 0);
        }

        /// <summary>
        /// Whether a fine applies is decided by the rule's IsMulta for this meal date and the
        /// current time. With no rule, the price is computed without a fine.
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicao(ItblEscalaoRefeicao escalao)
        {
            if (Regra == null) return GetPrecoRefeicao(escalao, false);
            return GetPrecoRefeicao(escalao,
                Regra.GetBusiness().IsMulta(this.Data, Sige3.Business.Sige3AppBase.Now));

        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure is returned: product present, then
        /// the user or anonymous path, then the rule. A success result is produced only when every
        /// enabled test passes.
        /// </summary>
        public RefeicaoVendaResult CanSell(ItblUtilizador ut, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, int quant, bool testRegra, bool testStock, bool testContaTipo, ISellSession sell, bool testeRefeitorio, string NomePosto)
        {
            if (Produto == null) return RefeicaoVendaResult.ProdutoNull();

            if (ut == null)
            {

                // Anonymous sales only go on when GetCanSellUtilizadorNull allows them.
                if (!GetCanSellUtilizadorNull())
                    return RefeicaoVendaResult.UtilizadorNull();

                // With no user, only the product-level check runs. GetEscalaoRefeicao(null) yields
                // null, so no bracket is passed.
                var teststk2 = Produto.GetBusiness().CanSell(ut, conta, GetEscalaoRefeicao(ut), quant, testStock, testContaTipo, sell, false, false);
                if (!teststk2.IsOk()) return RefeicaoVendaResult.ProdutoVendaResultError(teststk2);
            }
            else
            {
                // The user must expose meal bookings; otherwise the sale is refused before any
                // stock test runs.
                if (!(ut is IUtilizador_WithRefeicoes)) return RefeicaoVendaResult.UtilizadorRefeicoesNull();
                var utr = (IUtilizador_WithRefeicoes)ut;
                var refeicoes = utr.GetRefeicoes(null);

                var teststk = Produto.GetBusiness().CanSell(ut, conta, GetEscalaoRefeicao(ut), quant, testStock, testContaTipo, sell, false, false);
                if (!teststk.IsOk()) return RefeicaoVendaResult.ProdutoVendaResultError(teststk);

                // The user's bookings check the canteens, period, product, date, quantity, rule
                // and agenda. The booking list is handed over as a new list produced by
                // ConvertAll, or as null when this meal was built without one.
                var test = refeicoes.CanSell(refeitorios, Periodo, Produto, this.Data, quant, true, testeRefeitorio, sell, NomePosto, testRegra, this.GetListaRefeicaoMarcacao() == null ? null : this.GetListaRefeicaoMarcacao().ConvertAll(p => p), Agenda);
                if (!test.IsOk()) return test;
            }

            if (testRegra)
            {
                var test = CanSellRegra(quant, sell, refeitorios);
                if (!test.IsOk()) return test;
            }
            return RefeicaoVendaResult.Ok();
        }

        /// <summary>
        /// Both a plain pass and a pass with a fine count as success. Every other rule result, and
        /// a missing rule, blocks the sale.
        /// </summary>
        private RefeicaoVendaResult CanSellRegra(double quant, ISellSession sell, ItblRefeitorioList refeitorios)
        {
            if (Regra == null) return RefeicaoVendaResult.RegraNull();

            // verifica se passou no teste regra
            switch (Regra.GetBusiness().CanSell(this, quant, sell, refeitorios))
            {
                case RefeicaoRegraBusinessBase.CanSellResults.Ok:
                case RefeicaoRegraBusinessBase.CanSellResults.OkComMulta:
                    return RefeicaoVendaResult.Ok();
            }
            return RefeicaoVendaResult.RegraBloqueada();
        }

        /// <summary>
        /// Replaced in every constructor call, and set to null when no bookings are supplied.
        /// Callers of GetListaRefeicaoMarcacao must therefore handle null.
        /// </summary>
        private List<IRefeicao> _listarefeicoes = new List<IRefeicao>();

        /// <summary>
        /// Main constructor; the other constructors delegate to it. The supplied bookings are
        /// copied into a new IRefeicao list, so later changes to the caller's list are not
        /// reflected here.
        /// </summary>
        public ProdutoRefeicao(DateTime dt, ItblRefeitorioList refeitorios, ItblRefeicaoPeriodo periodo, ItblProduto produto, ItblRefeicaoRegra regra, List<Refeicao> rml, ItblRefeicaoAgenda ra, long classeID)
        {
            _refeitorios = refeitorios;
            _periodo = periodo;
            _produto = produto;
            _regra = regra;
            _data = dt;
            _agenda = ra;
            if (rml != null)
            {
                _listarefeicoes = new List<IRefeicao>();
                foreach (var x in rml) _listarefeicoes.Add(x);
            }
            else _listarefeicoes = null;

            ClasseID = classeID;
        }

        public ProdutoRefeicao(DateTime dt, ItblRefeitorioList refeitorios, ItblRefeicaoPeriodo periodo, ItblProduto produto, ItblRefeicaoRegra regra, List<Refeicao> rml)
            : this(dt, refeitorios, periodo, produto, regra, rml, null, 0) { }

        public ProdutoRefeicao(DateTime dt, ItblRefeitorioList refeitorios, ItblRefeicaoPeriodo periodo, ItblProduto produto, ItblRefeicaoRegra regra, List<Refeicao> rml, long classeID)
            : this(dt, refeitorios, periodo, produto, regra, rml, null, classeID) { }

        /// <summary>
        /// Builds the meal from point-of-sale period and product entries. The rule is picked by the
        /// product for this user and date, and the product's own booking list is used.
        /// </summary>
        public ProdutoRefeicao(Utilizador ut, DateTime dt, ItblRefeitorioList refeitorios, PosRefeicoesPeriodos periodo, PosRefeicoesProdutos produto, long classeID)
            : this(dt, refeitorios, periodo.Periodo, produto.Produto, produto.GetRegra(ut, dt), produto.GetRefeicoes(), classeID)
        {
        }

        /// <summary>
        /// Two meals are the same when they share the calendar date, period ID and product ID and
        /// have at least one canteen in common.
        /// </summary>
        public bool IsTheSame(IProdutoRefeicao refeicao)
        {
            if (refeicao == null) return false;
            return IsTheSameDate(refeicao.Data.Date) && IsTheSameRefeitorio(refeicao.Refeitorios) && IsTheSamePeriodo(refeicao.Periodo) && IsTheSameProduto(refeicao.Produto);
        }
        /// <summary>
        /// Matches on any shared canteen ID, not on the whole list. For example, canteen lists {1,
        /// 2} and {2, 5} are considered the same.
        /// </summary>
        public bool IsTheSameRefeitorio(ItblRefeitorioList refeitorios)
        {
            foreach (var refeitorio in refeitorios)
                foreach (var itemref in _refeitorios)
                    if (refeitorio.ID == itemref.ID) return true;
            return false;
        }
        public bool IsTheSameProduto(ItblProduto produto) { return produto.ID == _produto.ID; }
        public bool IsTheSamePeriodo(ItblRefeicaoPeriodo periodo) { return periodo.ID == _periodo.ID; }
        /// <summary>
        /// Compares only the date part, so two times on the same day match.
        /// </summary>
        public bool IsTheSameDate(DateTime dt) { return DateTime.Equals(this.Data.Date, dt.Date); }

        /// <summary>
        /// Virtual fallback price used when no bracket price applies. It is 0 when there is no
        /// product.
        /// </summary>
        protected virtual decimal GetPrecoBase()
        {
            if (_produto == null) return 0;
            return _produto.PrecoBase;
        }

        /// <summary>
        /// With testRegra off, no check runs and the result is success. Otherwise the checks run in
        /// this order: missing rule, then the user's cancellation block (only when testrestricaao
        /// is set), then a meal date earlier than today, and finally the rule's own CanCancel.
        /// </summary>
        public RefeicaoAnulacaoResult CanCancel(Utilizador ut, RefeicaoRegra regra, DateTime data, bool testRegra, bool testrestricaao)
        {
            if (testRegra)
            {

                if (regra == null) return RefeicaoAnulacaoResult.RegraNull();
                if (testrestricaao && ut.GetBloqueiaAnulacao()) return RefeicaoAnulacaoResult.CancelarInactivo();
                if (Sige3AppBase.Now.Date > data.Date) return RefeicaoAnulacaoResult.ForaDePrazo();

                var result = regra.GetBusiness().CanCancel(data);
                if (!result.IsOk()) return result;
            }
            return RefeicaoAnulacaoResult.Ok();
        }
        /// <summary>
        /// Cancels quant booked meals of this product for the user. It checks the rule, gathers
        /// cancellable bookings, builds a reversal document that copies the origin document's tax
        /// number, address and name, inserts and integrates it, and, when the origin had no user
        /// account, also forces the cancellation onto the given account.
        /// </summary>
        public RefeicaoAnulacaoResult Anula(bool TransStart, ItblUtilizador ut, ItblTipoDocumentoSerie serie, ItblUtilizadorConta conta, int quant, PrecoRefeicao preco, bool testRegra, IRefeicaoTag tag, ItblDocumento docOrigem)
        {
            if (Produto == null) return RefeicaoAnulacaoResult.ProdutoNull();
            if (ut == null) return RefeicaoAnulacaoResult.UtilizadorNull();
            if (!(ut is IUtilizador_WithRefeicoes)) return RefeicaoAnulacaoResult.UtilizadorRefeicoesNaoImplementadas();

            // Casts to the concrete Utilizador and RefeicaoRegra types. The restriction test is
            // always on here.
            var test = CanCancel((Utilizador)ut, (RefeicaoRegra)Regra, Data, testRegra, true);
            if (!test.IsOk()) return test;

            var rml = RefeicaoList.GetParaAnulacao((Utilizador)ut, Data, Periodo, Produto, quant);
            // Refuses when the available booking balance is below the requested quantity.
            if (quant > rml.GetSaldo()) return RefeicaoAnulacaoResult.MarcacaoInsuficiente();
            // marcacao a anular

            // criar o documento
            var doc = ut.GetBusiness().NewDocumento();
            // An origin document tied to a user account is reversed against the given account.
            // Otherwise it is reversed against the origin's third party.
            if (docOrigem.refUtilizadorConta > 0)
            {
                MioApplicationBase.Log("Anular refeição em utilizador", EventLogEntryType.Warning);
                doc.GetBusiness().FillUtilizador(serie, MioApplicationBase.Now, conta);
            }
            else
            {
                MioApplicationBase.Log("Anular refeição em cliente ", EventLogEntryType.Warning);
                doc.GetBusiness().FillTerceiro(serie, MioApplicationBase.Now,docOrigem.GetTerceiroBase() );
            }
            // reunir as refeicoes a anular
            int q = quant;
            // When Licenca.Regiao is 3, the text line reads as a cancellation if the totals match
            // and as a rectification otherwise. In any other region, a localized "referring to
            // invoice" text is used.
            if (Licenca.Regiao == 3)
            {
                if (doc.Total == docOrigem.Total) doc.Linhas.AddTexto("Anulação de " + docOrigem.Descricao);
                else doc.Linhas.AddTexto("Rectificação de " + docOrigem.Descricao);
            }
            else doc.Linhas.AddTexto(MioResources.Referente_a_fatura + " " + docOrigem.Descricao);

            // Links the new document to the document it reverses; the customer data is copied so
            // both documents show the same party.
            doc.refDocumentoExtorno = docOrigem.ID;
            doc.NIF = docOrigem.NIF;
            doc.Morada = docOrigem.Morada;
            doc.Nome = docOrigem.Nome;


            // Walks the cancellable bookings and skips entries without a booking record. Each
            // reversal line reuses the price from the original booking's document line, so the
            // refund matches what was charged. The loop runs at least once and stops when q
            // reaches 0 or the list ends.
            var i = 0;
            do
            {
                var rm = rml[i];
                if (rm.GetMarcacao() == null) { i++; continue; }
                doc.GetBusiness().GetLinhas().AddRefeicao(this, quant, rm.GetMarcacao().DocumentoLinha.GetPrecoRefeicao(), ut, false, (IRefeicao)rm, tag, null);
                q -= quant; 
                i++;
            }
            while (q > 0 && i < rml.Count);

            // Integrates the reversal against the origin document. An insert failure and an
            // integration failure are reported as different results.
            var result = doc.InsertAndIntegrateExtorno(TransStart, docOrigem, false);
            if (result.IsOk())
            {
                // Origin documents without a user account also get ForcaAnulaEmUtilizador with the
                // account passed in. If that fails, the integration error is returned even though
                // the reversal was already integrated.
                if (docOrigem.refUtilizadorConta == 0)
                {
                    var nresult = docOrigem.ForcaAnulaEmUtilizador(doc, doc.Linhas, docOrigem.GetTerceiroBase(), conta, doc.Descricao);
                    if (!nresult.IsOk()) return RefeicaoAnulacaoResult.IntegracaoResultError(nresult.IntegracaoResult);
                }
                return RefeicaoAnulacaoResult.Ok(doc);
            }
            if (!result.InsertResult) return RefeicaoAnulacaoResult.InsertError(result.GetErrorMessage());
            return RefeicaoAnulacaoResult.IntegracaoResultError(result.IntegracaoResult);
        }

        /// <summary>
        /// Resolves the owner of the booking and delegates, using the owner's normal account and
        /// the booking's price.
        /// </summary>
        public RefeicaoAnulacaoResult Anula(bool TransStart, Refeicao rm, ItblTipoDocumentoSerie serie, int quant, bool testRegra, IRefeicaoTag tag, ItblDocumento docOrigem)
        {
            var ut = rm.GetUtilizador();
            if (ut == null) return RefeicaoAnulacaoResult.UtilizadorNull();
            return Anula(TransStart, ut, serie, ut.GetBusiness().GetContaNormal(),quant, rm.GetPrecoRefeicao(), testRegra, tag, docOrigem);
        }
        /// <summary>
        /// Cancels one existing booking. Bookings from the SIGA source are refused, and one-per-day
        /// unit bookings are cancelled through Refeicao.AddCancelUnicaDiaria without creating a
        /// document.
        /// </summary>
        public RefeicaoAnulacaoResult Anula(bool TransStart, Refeicao rm, ItblTipoDocumentoSerie serie, int quant, bool testRegra)
        {
            if (Produto == null) return RefeicaoAnulacaoResult.ProdutoNull();
            if (rm == null) return RefeicaoAnulacaoResult.MarcacaoInsuficiente();
            if (rm.GetMarcacao() == null) return RefeicaoAnulacaoResult.MarcacaoInsuficiente();
            if (rm.GetMarcacao().Origem == RefeicaoOrigem.SIGA) return RefeicaoAnulacaoResult.RefeicaoSIGA();

            // Unlike CanCancel, the date test runs before the missing-rule test here, and the user
            // cancellation block is not checked.
            if (testRegra)
            {
                if (Sige3AppBase.Now.Date > this.Data.Date) return RefeicaoAnulacaoResult.ForaDePrazo();
                if (Regra == null) return RefeicaoAnulacaoResult.RegraNull();
                var test = Regra.GetBusiness().CanCancel(this.Data);
                if (!test.IsOk()) return test;
            }
            var result1 = rm.CanCancelar(testRegra, false, quant);
            if (!result1.IsOk()) return result1;
            else if (rm.GetMarcacao().DocumentoLinha.Unidade == "UnicaDiaria")
            {
                Refeicao.AddCancelUnicaDiaria(rm, quant);
                return RefeicaoAnulacaoResult.Ok();
            }

            // criar o documento
            var doc = rm.GetUtilizador().GetBusiness().NewDocumento();
            var docOrigem = rm.GetMarcacao().GetDocumento();
            // The account is looked up by the origin document's refUtilizadorConta. Without one,
            // the third party of the origin document is used.
            if (docOrigem.refUtilizadorConta > 0)
            {
                UtilizadorConta c = new UtilizadorConta(Sige3AppBase.Database);
                c = UtilizadorConta.GetByID(docOrigem.refUtilizadorConta);
                doc.GetBusiness().FillUtilizador(serie, MioApplicationBase.Now, c);
            }
            else doc.GetBusiness().FillTerceiro(serie, MioApplicationBase.Now, docOrigem.GetTerceiroBase());

            // reunir as refeicoes a anular
            int q = quant;

            if (Licenca.Regiao == 3)
            {
                if (doc.Total == docOrigem.Total) doc.Linhas.AddTexto("Anulação de " + docOrigem.Descricao);
                else doc.Linhas.AddTexto("Rectificação de " + docOrigem.Descricao);
            }
            else doc.Linhas.AddTexto(MioResources.Referente_a_fatura + " " + docOrigem.Descricao);

            doc.refDocumentoExtorno = docOrigem.ID;
            doc.NIF = docOrigem.NIF;
            doc.Morada = docOrigem.Morada;
            doc.Nome = docOrigem.Nome;

            // Adds a single reversal line for the whole quantity, priced from the booking's
            // original document line and with no tag.
            doc.GetBusiness().GetLinhas().AddRefeicao(this, quant, rm.GetMarcacao().DocumentoLinha.GetPrecoRefeicao(), rm.GetUtilizador(),false,rm,null,null);

            var result = doc.InsertAndIntegrateExtorno(TransStart, docOrigem, false);
            if (result.IsOk())
            {
                if (docOrigem.refUtilizadorConta == 0)
                {
                    // For origin documents without an account, the cancellation is forced onto the
                    // booking owner's normal account.
                    var nresult = docOrigem.ForcaAnulaEmUtilizador(doc, doc.Linhas, docOrigem.GetTerceiroBase(), rm.GetUtilizador().GetContaNormal(), doc.Descricao);
                    if (!nresult.IsOk()) return RefeicaoAnulacaoResult.IntegracaoResultError(nresult.IntegracaoResult);
                }
                return RefeicaoAnulacaoResult.Ok(doc);
            }

            if (!result.InsertResult) return RefeicaoAnulacaoResult.InsertError(result.GetErrorMessage());
            return RefeicaoAnulacaoResult.IntegracaoResultError(result.IntegracaoResult);
        }

        /// <summary>
        /// Falls back to GetPrecoBase when there is no bracket, no product or no product business
        /// object.
        /// </summary>
        private decimal GetPrecoByEscalao(ItblEscalaoRefeicao escalao)
        {

            if (escalao == null) return GetPrecoBase();
            if (_produto == null || _produto.GetBusiness() == null) return GetPrecoBase();

            return _produto.GetPrecoByEscalao(escalao);
        }


        /// <summary>
        /// Looks up the menu linked to the agenda entry, then its pre-sale discount for the bracket
        /// and class. It returns the discount type as Key and the amount as Value, or a default
        /// pair (0, 0.0) when either lookup finds nothing.
        /// </summary>
        public KeyValuePair<int, double> DescontoByRefeicaoAgenda(long ID, long EscalaoID, long ClasseID)
        {
            var ma = MenuAgenda.GetByRefeicaoAgenda(ID);
            if (ma == null) return new KeyValuePair<int, double>();
            MenuDescontoPreVenda md = MenuDescontoPreVendaList.GetDesconto(ma.refMenu, EscalaoID, ClasseID);
            if (md == null) return new KeyValuePair<int, double>();
            return new KeyValuePair<int, double>(md.TipoDesconto, md.Valor);
            
            
        }


        protected decimal GetPrecoComIva() { return Produto.PrecoBaseComIva; }
        protected decimal GetPrecoCusto() { return Produto.PrecoMedioCusto; }

        /// <summary>
        /// Returns the bracket price for this product and the fine as the difference from the fine
        /// price. For example, Preco 5.00 and MultaPreco 6.50 give a fine of 1.50. With no bracket
        /// or no entry for the product, the VAT-inclusive base price is used with no fine.
        /// </summary>
        protected internal PrecoRefeicao GetPrecoComMultaByEscalao(ItblEscaloes esc)
        {
            if (esc == null) return new PrecoRefeicao(GetPrecoComIva(), false, 0);
            var pe = esc.GetByProduto(Produto);
            if (pe == null) return new PrecoRefeicao(GetPrecoComIva(), false, 0);
            if (!pe.MultaActiva) return new PrecoRefeicao(pe.Preco, false, 0);
            return new PrecoRefeicao(pe.Preco, true, pe.MultaPreco - pe.Preco);
        }

        /// <summary>
        /// Null when the product does not support subsidies.
        /// </summary>
        private IProduto_Subsidio Subsidio
        {
            get
            {
                if (Produto == null) return null;
                if (!(Produto is IProduto_WithSubsidio)) return null;
                return ((IProduto_WithSubsidio)Produto).GetSubsidio();
            }
        }

        /// <summary>
        /// For a fixed-price subsidy, the second amount is the subsidy price. For an average-cost
        /// subsidy, it is the product's average cost. In any other case, it is the price without
        /// the fine minus the subsidy price; for example, 5.00 - 3.00 gives 2.00. The fine flag and
        /// the fine amount are always carried over.
        /// </summary>
        private PrecoRefeicao GetPrecoSub(ProdutoSubsidioTipos naTotalidade, decimal preco, PrecoRefeicao pr)
        {
            switch (naTotalidade)
            {
                case ProdutoSubsidioTipos.PrecoFixo: return new PrecoRefeicao(0, preco, pr.IsMulta, pr.Multa);
                case ProdutoSubsidioTipos.PrecoMedioCusto: return new PrecoRefeicao(0, Produto.PrecoMedioCusto, pr.IsMulta, pr.Multa);
                case ProdutoSubsidioTipos.NaoSubsidiada: break;
            }
            return new PrecoRefeicao(0, pr.PrecoSemMulta - preco, pr.IsMulta, pr.Multa);
        }
        /// <summary>
        /// Leaves the price unchanged when the product has no active subsidy.
        /// </summary>
        private PrecoRefeicao GetPrecoSubsidiada(ItblUtilizador ut, PrecoRefeicao pr)
        {
            if (Subsidio == null || !Subsidio.Active) return pr;
            return GetPrecoSub(Subsidio.NaTotalidade, Subsidio.Preco, pr);
        }

        public bool HasArtigosApoio()
        {
            return Produto is IProduto_WithArtigosApoio;
        }

        private IProduto_ArtigosApoioBase ArtigosApoio
        {
            get
            {
                if (!HasArtigosApoio()) return null;
                return ((IProduto_WithArtigosApoio)Produto).GetArtigosApoio();
            }
        }
        /// <summary>
        /// The user's own support-item price replaces the price only when the product's support
        /// items are active, the user supports them, and the user's entry does not defer to the
        /// product price. The fine is kept either way.
        /// </summary>
        private PrecoRefeicao GetPrecoArtigoApoio(ItblUtilizador ut, PrecoRefeicao pr)
        {
            if (ArtigosApoio == null || !ArtigosApoio.Active) return pr;
            if (!(ut is IUtilizador_WithArtigosApoio)) return pr;
            var pap = ((IUtilizador_WithArtigosApoio)ut).GetArtigosApoio().GetPreco(this.Produto);
            if (pap == null || pap.UsaPrecoDoProduto) return pr;
            return new PrecoRefeicao(pap.Preco.ValorComIva, pr.IsMulta, pr.Multa);
        }

        /// <summary>
        /// Self-consumption is charged at product cost and drops any fine.
        /// </summary>
        private PrecoRefeicao GetPrecoAutoConsumo()
        {
            return new PrecoRefeicao(Produto.Custo, false, 0);
        }

        private PrecoRefeicao GetPrecoSuplemento(ItblUtilizador user, PrecoRefeicao pr)
        {
            return new PrecoRefeicao(Produto.GetCustoSuplemento(user), pr.IsMulta, pr.Multa);
        }

        /// <summary>
        /// The starting price is chosen by priority: explicit price type, then price table, then
        /// the account's per-user price. Only the per-user branch can give null, which falls back
        /// to the bracket price; the fine state follows ismulta there. After that, non-private
        /// accounts are adjusted by account type, and any agenda discount is applied last to the
        /// VAT-inclusive total.
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicao(ItblUtilizadorConta conta, ItblProdutoPrecoTipos ppc, ItblProdutoPrecoTipos tabelap, long classeid, bool ismulta)
        {
            var preco = new PrecoRefeicao(0, ismulta, (decimal)0);
            if (_produto == null) return preco;
            preco =   new PrecoRefeicao(_produto.PrecoBase, ismulta, (decimal)0);

            if (ppc != null)
            {
                // The fine flag comes from the price type itself rather than from ismulta. For
                // example, PrecoComIva 6.00 and MultaPreco 7.50 give a fine of 1.50.
                preco = new PrecoRefeicao(ppc.PrecoComIva, ppc.MultaActiva, ppc.MultaActiva ? ppc.MultaPreco - ppc.PrecoComIva : (decimal)0);
            }
            else if (tabelap != null)
            {
                preco = new PrecoRefeicao(tabelap.PrecoComIva, tabelap.MultaActiva, tabelap.MultaActiva ? tabelap.MultaPreco - tabelap.PrecoComIva : (decimal)0);
            }
            else if (conta != null)
            {
                var unpb = conta.GetUtilizadorProdutoPrecoBusiness();
                preco = unpb.GetPrecoRefeicao(_produto, ismulta);
            }

 
            if (preco == null )
            { 
                // Without a fine, the rule decides whether a fine applies through the one-argument
                // GetPrecoRefeicao.
                if (ismulta) preco = GetPrecoRefeicao(GetEscalaoRefeicao(conta), ismulta);
                else preco = GetPrecoRefeicao(GetEscalaoRefeicao(conta));
            }

            // actualizar com descontos
            if (conta != null && conta.Tipo != ContaTipos.Particular)
            {
                // Account types not listed here keep the price unchanged.
                switch (conta.Tipo)
                {
                    case ContaTipos.Subsidiada: preco = GetPrecoSubsidiada(conta.GetBusiness().GetUtilizador(), preco); break;
                    case ContaTipos.ArtigosApoio: preco = GetPrecoArtigoApoio(conta.GetBusiness().GetUtilizador(), preco); break;
                    case ContaTipos.AutoConsumo: preco = GetPrecoAutoConsumo(); break;
                    case ContaTipos.Suplemento: preco = GetPrecoSuplemento(conta.GetBusiness().GetUtilizador(), preco); break;
                }
            }

 
            //verificacao se esta agendamento/promocao/pre venda aplicado ao produto
            KeyValuePair<int, double> desconto;
            // With an account, the discount uses the user's bracket on the meal date (0 if none)
            // and the user's class. Without one, it uses bracket 0 and the classeid argument.
            if (conta != null)
            {
                var escRef = conta.GetBusiness().GetUtilizador().GetBusiness().GetEscalaoRefeicao(this.Data);
                desconto = (Agenda != null ? DescontoByRefeicaoAgenda(Agenda.ID, (escRef == null ? 0  : escRef.ID), conta.GetBusiness().GetUtilizador().GetBusiness().GetClasseID) : new KeyValuePair<int, double>());
            }
            else
            {
                desconto = (Agenda != null ? DescontoByRefeicaoAgenda(Agenda.ID, 0, classeid) : new KeyValuePair<int, double>());
            }
            
            // Key 1 subtracts a fixed amount from the VAT-inclusive total; any other key subtracts
            // a percentage. For example, a total of 4.00 with Value 25 becomes 3.00.
            if (desconto.Value != 0 && preco!=null)
            {
                if (desconto.Key == 1)
                {  
                    preco = new PrecoRefeicao(preco.TotalComIVa - (decimal)desconto.Value,preco.IsMulta,preco.Multa);
                }
                else 
                {
                    preco = new PrecoRefeicao(preco.TotalComIVa * (100 - (decimal)desconto.Value) / 100, preco.IsMulta, preco.Multa);
                }
            }
            return preco;
        }
          
         
        /// <summary>
        /// Returns the internal list itself, or null when the meal was built without bookings.
        /// </summary>
        public List<IRefeicao> GetListaRefeicaoMarcacao()
        {
            return _listarefeicoes;
        }

        private static ItblRefeitorioList GetRefeitorios(List<PosRefeicoesRefeitorios> refeitorio)
        {
            return null;
        }

        public bool Equals(ProdutoRefeicao refeicao)
        {
            return IsTheSame(refeicao);
        }

        /// <summary>
        /// Product description followed by the meal day and month, without zero padding, separated
        /// by a slash. It is empty when there is no product.
        /// </summary>
        internal string GetDescricao()
        {
            if (_produto == null) return ""; 
           return _produto.Descricao + " " + _data.Day.ToString() + "/" + _data.Month.ToString();
        }

        /// <summary>
        /// Counts bookings with a fine for this period and date in canteen rid. A null or
        /// database-null result counts as 0.
        /// </summary>
        public int GetTotalMultas(long rid)
        {
           Object data = Sige3AppBase.Database.PropertiesProvider.RefeicaoMarcacao_CountComMultaByPeriodoData(this.Periodo.ID, this.Data, rid);
            if( data == null  || data.GetType() == typeof(System.DBNull)) return 0;
            return (int)data;
        }

        public int GetTotalSemMultas(long rid)
        {
            Object data = Sige3AppBase.Database.PropertiesProvider.RefeicaoMarcacao_CountSemMultaByPeriodoData(this.Periodo.ID, this.Data, rid);
            if (data == null || data.GetType() == typeof(System.DBNull)) return 0;
            return (int)data;
        }

        /// <summary>
        /// Bracket in force for the user on this meal's date. It is null for no user or for a user
        /// without meal support.
        /// </summary>
        public ItblEscalaoRefeicao GetEscalaoRefeicao(ItblUtilizador ut)
        {
            if (ut == null) return null;
            if (!(ut is IUtilizador_WithRefeicoes)) return null;
            var uut = (IUtilizador_WithRefeicoes)ut;
            return uut.GetEscalaoRefeicao(this.Data);
        }

        public ItblEscalaoRefeicao GetEscalaoRefeicao(ItblUtilizadorConta conta)
        {
            if (conta == null) return null;
            return GetEscalaoRefeicao(conta.GetBusiness().GetUtilizador());
        }

        /// <summary>
        /// Rebuilds a meal from a stored booking, with a single-canteen list, no rule, no booking
        /// list and class 0.
        /// </summary>
        public static ProdutoRefeicao FromIRefeicao(IRefeicao r)
        {
            if (r == null) return null;
            return new ProdutoRefeicao(r.DataRefeicao, QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(Sige3AppBase.Database, r.refRefeitorio).GetAsList(),
                QuabeLor.Business.Produtos.Refeicoes.Periodo.GetByID(r.refPeriodo), QuabeLor.Business.Produtos.Produto.GetByID(r.refProduto), null, null, 0);
        }

        public long GetClasseUtilizador()
        {
            return this.ClasseID;
        }

        /// <summary>
        /// Compares the date part and the period ID only.
        /// </summary>
        public bool IsTheSame(DateTime dt, ItblRefeicaoPeriodo periodo)
        {
            if (periodo == null && this.Periodo != null) return false;
            return this.Data.Date == dt.Date && this.Periodo.ID == periodo.ID;
        }

        /// <summary>
        /// The product ID is compared only after the date and period match.
        /// </summary>
        public bool IsTheSame(DateTime dt, ItblRefeicaoPeriodo periodo, ItblProduto produto)
        {
            if (IsTheSame(dt, periodo)) return this.Produto.ID == produto.ID;
            return false;
        }

        private ItblUtilizador GetUtilizador(ItblUtilizadorConta conta)
        {
            if (conta == null) return null;
            return conta.GetBusiness().GetUtilizador();
        }

        /// <summary>
        /// The canteens come from the user's own meal bookings. The sale itself goes through the
        /// quantity 1, all-tests overload.
        /// </summary>
        public RefeicaoVendaResult SellTicket(bool TransStart, ItblTipoDocumentoSerie serie, ItblUtilizadorConta conta, IRefeicaoTag tag, ItblProdutoPrecoTipos ppc, ItblProdutoPrecoTipos tabelap)
        {
            var ut = GetUtilizador(conta);
            if (ut == null) return RefeicaoVendaResult.UtilizadorNull();
            if (!(ut is IUtilizador_WithRefeicoes)) return RefeicaoVendaResult.UtilizadorNull();

            var refeitorios = ((ut as IUtilizador_WithRefeicoes).GetRefeicoes(null)).GetRefeitorios();
            return SellTicket(TransStart, serie, conta, refeitorios, tag, ppc, tabelap);
        }

        public RefeicaoVendaResult SellTicket(bool TransStart, ItblTipoDocumentoSerie serie, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios, IRefeicaoTag tag, ItblProdutoPrecoTipos ppc, ItblProdutoPrecoTipos tabelap)
        {
            return SellTicket(TransStart, serie, conta, refeitorios, 1, true, true, true, tag, ppc, tabelap);
        }

        /// <summary>
        /// First checks the sale, then prices it unless a price is supplied, then checks the
        /// account balance against the price, the product daily limit and the quantity. Finally it
        /// writes a user document with one meal line and inserts and integrates it. Any exception
        /// is returned as an error result instead of being thrown.
        /// </summary>
        public RefeicaoVendaResult SellTicket(bool TransStart, ItblTipoDocumentoSerie serie, ItblUtilizadorConta conta, ItblRefeitorioList refeitorios,
            int Quant, bool TesteRegra, bool TesteSaldo, bool TesteRefeitorio, IRefeicaoTag tag,ItblProdutoPrecoTipos ppc, ItblProdutoPrecoTipos tabelap,bool forcamulta = false ,PrecoRefeicao preco = null)
        {
            try
            {
                var ut = GetUtilizador(conta);
                if (ut == null) return RefeicaoVendaResult.UtilizadorNull();

                // The sale check passes the canteen and rule flags. For accounts, this path always
                // also tests stock and account type.
                var tr = CanSell(1, conta, refeitorios, TesteRegra, TesteRefeitorio);
                if (!tr.IsOk()) return tr;

                // determinar o preco da refeicao
                 
                if (preco == null) preco = GetPrecoRefeicao(conta, ppc, tabelap, 0, forcamulta);

                // determimar o saldo
                if (TesteSaldo)
                {
                    // Balance analysis runs only when requested, and it uses the current
                    // application time.
                    var teststk = conta.GetBusiness().AnaliseSaldo(preco, Now, Produto.LimiteDiario, Quant);
                    if (!teststk.IsOk()) return RefeicaoVendaResult.AnaliseSaldoError(teststk);
                }
                var escalaoref = GetEscalaoRefeicao(ut);
                var doc = new Documento(Sige3AppBase.Database);
                doc.GetBusiness().FillUtilizador(serie, this.Now,conta);
                doc.GetBusiness().GetLinhas().AddRefeicao(this, Quant, preco, ut,tag, escalaoref);
              
                var result = doc.InsertAndIntegrate(TransStart);
                if (result.IsOk()) return RefeicaoVendaResult.Ok(doc);
                // An insert failure is reported separately from an integration failure of an
                // inserted document.
                if (!result.InsertResult) return RefeicaoVendaResult.DocumentoInsertError(result.GetErrorMessage());
                return RefeicaoVendaResult.IntegracaoResultError(result.IntegracaoResult);

            }
            catch (Exception ex)
            {
                return RefeicaoVendaResult.Error(ex);
            }
        }
    }
}
