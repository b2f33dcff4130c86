/*
 * Represents one money account belonging to a user. It loads the linked user and accounting plan
 * lazily by their reference ids and caches them; changing either id through its setter drops the
 * cached object. The balance depends on the account type: the stored SIGA balance, supplements
 * minus what was spent, or the plan's own balance. By that convention a negative Saldo means the
 * account holds money. Top-ups, refunds, point conversions and credit regularisations each build a
 * Documento from a configured series, add lines and integrate it. CanUpdate and CanDelete record
 * the first failed check in Error, and ErrorMsg turns that value into text.
 */
using System;
using System.Linq;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Suplementos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Utilizadores.Contas;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores.ProdutosPreco;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Applications;
using QuabeLor.Business.SectorEquitracs;
using QuabeLor.Data;
using QuabeLor.Forms;
using System.Diagnostics;
using QuabeLor.Strings;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Utilizadores.Contas
{
    public partial class UtilizadorConta : tblUtilizadorConta, ItblUtilizadorConta
    {
        /// <summary>
        /// Created on the first call to GetBusiness and reused for the lifetime of this instance.
        /// </summary>
        UtilizadorContaBusiness _business = null;
        /// <summary>
        /// Cache for Utilizador. The refUtilizador setter clears it so it cannot point at a
        /// different user than the stored id.
        /// </summary>
        Utilizador _utilizador = null;
        /// <summary>
        /// Cache for Plano. The refPlano setter clears it in the same way.
        /// </summary>
        Plano _plano = null;

        /// <summary>
        /// Set by CanUpdate and CanDelete. It is reset to none at the start of each, so it only
        /// reflects the most recent check.
        /// </summary>
        public Errors Error;
        public enum Errors
        {
            none,
            UtilizadorNull,
            PlanoNull,
            TipoSeleccionar,
            TipoConta,
            TipoContaSelecionado,
            NaoPodeEliminarConta,
            PlanoContaNaoCriado,
        }

        /// <summary>
        /// Sets defaults for a new row. Tipo starts as Indefinido, so CanUpdate fails with
        /// TipoSeleccionar until a real type is chosen, and both reference ids start at zero.
        /// </summary>
        public UtilizadorConta(Sige3Database db) : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;

            this.refPlano = 0;
            this.refUtilizador = 0;

            this.Prioridade = 0;

            Tipo = ContaTipos.Indefinido;
        }

        /// <summary>
        /// Uses the application-wide database and returns null, not an empty object, when no row
        /// matches the id.
        /// </summary>
        public static UtilizadorConta GetByID(long id)
        {
            UtilizadorConta o = new UtilizadorConta(Sige3AppBase.Database);

            // The object is returned only when Select reports that it found the row.
            if (o.Select(id)) return o;
            else return null;
        }

        public UtilizadorContaBusinessBase GetBusiness()
        {
            if (_business == null) _business = new UtilizadorContaBusiness(this);
            return _business;
        }

        public long ID
        {
            get { return this.ContaUtilizadorID; }
            set { this.ContaUtilizadorID = value; }
        }

        public ContaTipos Tipo
        {
            // The column stores an int. The cast does not check that the value is a defined
            // ContaTipos member.
            get { return (ContaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public EstadoContaTipos Estado
        {
            get { return (EstadoContaTipos)base.Estado; }
            set { base.Estado = (int)value; }
        }

        public int EstadoAsInt
        {
            get { return base.Estado; }
            set { base.Estado = value; }
        }

        public bool Substituida
        {
            get
            {
                // An account without a plan counts as not replaced.
                if (Plano == null) return false;
                else return Plano.Substituida;
            }
        }
        public string SubstituidaAsStr
        {
            get 
            {
                // An inactive account shows as inactive whether or not it was replaced. An active
                // account shows as inactive only when its plan was replaced.
                if(Estado == EstadoContaTipos.Inactiva)
                    return Strings.MioResources.Inactiva; 
                else if(Substituida)
                    return Strings.MioResources.Inactiva; 
                else
                    return Strings.MioResources.Activa; 
            }
        }

        public string TipoAsStr
        {
            get { return EnumT.ToString(Tipo); }
        }

        new public Utilizador Utilizador
        {
            get { return (Utilizador)GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        public new ItblUtilizador GetUtilizador()
        {
            // If the lookup returns null, the cache stays null and the next call queries the
            // database again.
            if (_utilizador == null) _utilizador = Utilizador.GetByID(Database, refUtilizador);
            return _utilizador;
        }

        /// <summary>
        /// Assigning refUtilizador first runs the override, which clears _utilizador. The given
        /// object is stored after that, so the new value is not wiped. Swapping the two steps would
        /// lose the cached object.
        /// </summary>
        public void SetUtilizador(Utilizador value)
        {
            if (value == null) 
                refUtilizador = 0;
            else 
                refUtilizador = value.UtilizadorID;
            // Passing null stores id 0 and a null cache, so the next read looks up id 0.
            _utilizador = value;
        }

        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                // Forces the next Utilizador read to reload from the database with the new id.
                _utilizador = null;
            }
        }

        new public Plano Plano
        {
            get { return (Plano)GetPlano(); }
            set { SetPlano(value); }
        }
        public new ItblPlano GetPlano()
        {
            // Same lazy pattern as GetUtilizador. A null result is not cached, so the lookup
            // repeats on each call.
            if (_plano == null) _plano = Plano.GetByID(Database, refPlano);
            return _plano;
        }

        /// <summary>
        /// Like SetUtilizador, the id is written first because its setter clears _plano. The object
        /// is stored afterwards.
        /// </summary>
        public void SetPlano(Plano value)
        {
            if (value == null) 
                refPlano = 0;
            else 
                refPlano = value.PlanoID;
            _plano = value;
        }

        public override long refPlano
        {
            get
            {
                return base.refPlano;
            }
            set
            {
                base.refPlano = value;
                // Forces the next Plano read to reload from the database with the new id.
                _plano = null;
            }
        }

        public string PlanoCodigo
        {
            get
            {
                // Returns an empty string when there is no plan, so list displays never see a
                // null.
                if (Plano == null) return "";
                return Plano.Codigo;
            }
        }

        public string PlanoNome
        {
            get
            {
                if (Plano == null) return "";
                // Only ArtigosApoioSocial accounts get the extra suffix. Other types show the plan
                // name alone.
                return Plano.Nome +(this.Tipo == ContaTipos.ArtigosApoioSocial?" - "+MioResources.ArtigosApoio:"");
            }
        }

        /// <summary>
        /// The balance with its sign flipped. For example, a Saldo of -25 held as credit gives
        /// SaldoInv 25.
        /// </summary>
        public decimal SaldoInv
        {
            get { return -Saldo; }
        }

        public decimal Saldo
        {
            // Nothing is cached. Each read recomputes the balance, and for Subsidios accounts that
            // runs several database queries.
            get { return GetSaldo(); }
        }



        /// <summary>
        /// An account without a plan always has a zero balance, whatever its type. SIGA and
        /// Subsidios balances are negated so that money available comes out negative, like the plan
        /// balance.
        /// </summary>
        public decimal GetSaldo()
        {
            if (Plano == null)
                return Decimal.Zero;

            else if(Tipo==ContaTipos.SIGA)
            {
                // When the SIGA integration is switched off, SIGA accounts report zero instead of
                // failing.
                if (!MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva)
                    return Decimal.Zero;

                // Users with no linked SIGA record, or one with id 0, also report zero.
                if (this.Utilizador.SIGA == null || this.Utilizador.SIGA.ID == 0)
                    return Decimal.Zero;

                var saldo = SIGAUtilizadores.SIGAUtilizador.SaldoGuardado(this.Utilizador);

                // The stored SIGA amount is negated to match the plan-balance convention. For
                // example, a stored 40 becomes -40.
                return-saldo;
            }

            else if (Tipo == ContaTipos.Subsidios)
            {
                // The supplement remainder is positive when money is left. It is negated here to
                // fit the same convention.
                return -SaldoSuplementos();
            }
            else
                return Plano.Saldo;
        }

        /// <summary>
        /// Totals what remains of the user's supplements that are valid today in the current school
        /// year. For each supplement in effect, it adds Valor and subtracts what this account spent
        /// within the supplement's period window. For example, a daily supplement of 5.00 with 3.20
        /// spent today contributes 1.80. Supplements are selected by refUtilizador, while spending
        /// is looked up by this account's ID.
        /// </summary>
        private decimal SaldoSuplementos()
        {
            // Captured once, so every period query in the loop uses the same instant.
            var dtn = Sige3AppBase.Now;
            var suplementos = new UtilizadorSuplementoList(Sige3AppBase.Database);
            suplementos.SelectRowByUtilizadorValid(this.refUtilizador,dtn,Sige3AppBase.AnoLectivoID);

            decimal saldo = 0;

            object consumido = null;
            foreach (UtilizadorSuplemento suplemento in suplementos)
            {
                // A supplement with no active period now is skipped entirely. Neither its value
                // nor its spending is counted.
                if (!suplemento.ExistePeriodicidade(Sige3AppBase.Now))
                {
                    continue;
                }

                saldo = saldo + suplemento.Valor;

                // Reset for each supplement. If the switch matches no case, the previous
                // supplement's spending is not subtracted again.
                consumido = null;

                switch (suplemento.Periodicidade)
                {
                    case SuplementosPeriodicidades.Total:
                        // The Total period uses the supplement's own start and end dates rather
                        // than the current date.
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosTotal(this.ID, suplemento.DataI, suplemento.DataF);
                        break;
                    case SuplementosPeriodicidades.Diária:
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosDiaria(this.ID, dtn);
                        break;
                    case SuplementosPeriodicidades.Semanal:
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosSemanal(this.ID, dtn);
                        break;
                    case SuplementosPeriodicidades.Mensal:
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosMensal(this.ID, dtn);
                        break;
                    case SuplementosPeriodicidades.Anual:
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosAnual(this.ID, dtn);
                        break;
                    case SuplementosPeriodicidades.Ano_Lectivo:
                        // The school-year period uses the current school year's start and end, not
                        // dtn.
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosAnoLectivo(this.ID, Sige3AppBase.AnoLectivo.Inicio, Sige3AppBase.AnoLectivo.Fim);
                        break;
                    case SuplementosPeriodicidades.Manha_Tarde:
                        // The day is split at 13:00. For example, 12:59 passes true and counts the
                        // morning's spending, while 13:00 passes false and counts the afternoon's.
                        consumido = Sige3AppBase.Database.PropertiesProvider.GetDespesaSuplementosManhaTarde(this.ID, dtn, (dtn.Hour < 13));
                        break;
                }

                // A null or DBNull result means no recorded spending, so the full Valor stays in
                // the total.
                if (consumido == null || consumido.GetType() == typeof(DBNull))
                {
                    continue;
                }

                // The unboxing cast requires the provider to return a boxed decimal.
                saldo = saldo - (decimal)consumido;
            }

            return saldo;
        }

        public string SaldoAsStr
        {
            get
            {
                // Formats the balance with its sign flipped, the same value as SaldoInv, so credit
                // shows as a positive amount.
                return MioConv.MoneyToStr(-Saldo);
            }
        }

        /// <summary>
        /// Uses the limit of the user passed in, not this account's Utilizador. For example,
        /// SaldoInv -10 with a limit of 50 gives 40 available.
        /// </summary>
        internal decimal GetSaldoCredito(Utilizador ut)
        {
            return SaldoInv + ut.LimiteCredito;
        }

        /// <summary>
        /// Shallow copy. The clone shares the cached _utilizador, _plano and _business objects with
        /// the original.
        /// </summary>
        public new UtilizadorConta Clone()
        {
            return (UtilizadorConta)this.MemberwiseClone();
        }

        /// <summary>
        /// Only the ids are compared, so two unsaved accounts that both have id 0 count as equal.
        /// </summary>
        public bool Equals(UtilizadorConta obj)
        {
            if (obj == null) return false;

            return obj.ContaUtilizadorID == this.ContaUtilizadorID;
        }

        /// <summary>
        /// Converts points by moving total from the user's plan account to the cash plan in one
        /// Reembolso document dated now. It returns null when there is no user or no series.
        /// </summary>
        public Documento ConverterPontos(bool TransStart, decimal total, Plano contautilizador, Plano contacaixa)
        {
            if (Utilizador == null)
                return null;

            var now = Sige3AppBase.Now;
             
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(now, TipoConfiguracaoSerie.Reembolso, null);

            if (serie == null)
                return null;

            var doc = new Documento(Database);
            doc.FillUtilizador(serie, now, this);
            // The user-side line gets -total and the cash line +total, so the document's lines add
            // up to zero.
            doc.Linhas.AddContabilidade(contautilizador, -total);
            doc.Linhas.AddContabilidade(contacaixa, total);
            doc.Descricao = MioResources.ConversaoPontos;
            // TransStart is passed through, so the caller decides whether integration runs in a
            // transaction of its own.
            return doc.InsertAndIntegrate(TransStart).Documento;
        }

        public ActionResult<Documento> Carregamento(bool TransStart, decimal total, DocumentoPagamentoList pagamentos)
        {
            // The device clock is the default. When the POS DataLocal parameter is off, the
            // application's time is used instead.
            var DataHora = MioTime.Now;
            if (!MioApplication.SIGE.POS.Params.DataLocal)
                DataHora = Sige3AppBase.Now;

            MioApplicationBase.Log("Carregamento 1");
            return Carregamento(TransStart, total, DataHora, pagamentos);
        }

        /// <summary>
        /// POS
        /// </summary>
        public ActionResult<Documento> Carregamento(bool TransStart, decimal total, DocumentoPagamentoList pagamentos, TipoDocumentoSerie serie)
        {
            var DataHora = MioTime.Now;
            if (!MioApplication.SIGE.POS.Params.DataLocal)
                DataHora = Sige3AppBase.Now;

            MioApplicationBase.Log("Carregamento 1");
            return Carregamento(TransStart, total, DataHora, pagamentos, "", null, null, "", serie);
        }

        /// <summary>
        /// Main top-up entry point with three paths. Self-consumption accounts get an
        /// OperacoesDiversas document between the account and the self-consumption cash plan.
        /// Credit accounts get a simplified invoice when that parameter is on. All other accounts
        /// get a Carregamento document with a single value line and the given payments.
        /// </summary>
        public ActionResult<Documento> Carregamento(bool TransStart, decimal total, DateTime DataHora, DocumentoPagamentoList pagamentos, string Linhaextra = "", Posto posto = null, Plano caixa = null, string obs = "",TipoDocumentoSerie serieBase = null)
        {
            TipoDocumentoSerie serie = null;

            MioApplicationBase.Log("Carregamento 2");
            // A missing user gives a failed result rather than null. The self-consumption branch
            // below returns plain null when its series is missing.
            if (Utilizador == null)
                return ActionResult.New<Documento>(null, MioResources.UtilizadorNaoExiste, false);

            MioApplicationBase.Log("Carregamento 3");

            if (Tipo == ContaTipos.ContaAutoConsumo)
            {
                MioApplicationBase.Log("Carregamento auto consumo");

                // The self-consumption cash plan must be configured before any document is built.
                if (MioApplication.SIGE.Params.CaixaAutoConsumo == null)
                    return ActionResult.New<Documento>(null, MioResources.Conta_de_caixa_nao_definida, false);

                Documento doc = new Documento(Database);
                Plano contaconta = Plano;
                Plano contacaixa = MioApplication.SIGE.Params.CaixaAutoConsumo;

                // The self-consumption path uses the application's current time for the series and
                // the document, not DataHora.
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.OperacoesDiversas, null);

                if (serie == null)
                    return null;

                doc.FillOperacoesDiversas(serie, Sige3AppBase.Now);
                doc.refOperador = Sige3AppBase.Info.Operator.ID;

                // A top-up of 30 puts -30 on the account plan and +30 on the cash plan. This
                // matches the convention that money held is negative.
                doc.Linhas.AddContabilidade(contaconta, -total);
                doc.Linhas.AddContabilidade(contacaixa, total);

                // The optional extra text becomes an additional text line after the accounting
                // lines.
                if (!String.IsNullOrEmpty(Linhaextra)) doc.Linhas.AddTexto(Linhaextra);

                doc.refUtilizador = refUtilizador;
                // Ties the document to both the user and this specific account.
                doc.refUtilizadorConta = ID;
                doc.Posto = posto;
                // Only a non-empty observation overwrites the document's Obs.
                if (obs != "") doc.Obs = obs;

                // The optional caixa is passed to integration here, on the self-consumption path.
                var result = doc.UpdateAndIntegrate(TransStart, caixa);
                if (!result.IsOk())
                {
                    return ActionResult.New<Documento>(null, "Erro ao gerar documento:" + result.GetErrorMessage(), false);
                }

                return ActionResult.New<Documento>(doc, "", true);
            }

            // On this path Linhaextra, caixa, obs and serieBase are not passed on.
            if (MioApplication.SIGE.Params.Contabilidade.CarregamentoFaturaSimplificada && Tipo == ContaTipos.Crédito)
            {
                return CarregamentoFatura(TransStart, total, DataHora, pagamentos, posto);
            }
            else
            {
                MioApplicationBase.Log("Carregamento 4");
                // The Carregamento series is looked up and required even when serieBase is given.
                // serieBase only replaces it in FillUtilizador.
                serie = MioApplication.SIGE.Params.Serie.GetSerie(DataHora, TipoConfiguracaoSerie.Carregamento, null);
                MioApplicationBase.Log("Carregamento 5");
                if (serie == null)
                    return ActionResult.New<Documento>(null, MioResources.FaltaConfigurarSerie, false);

                MioApplicationBase.Log("Carregamento 6");
                Documento doc = new Documento(Database);
                if (serieBase == null)
                    doc.FillUtilizador(serie, DataHora, this);
                else
                    doc.FillUtilizador(serieBase, DataHora, this);

                // A single value line carries the whole amount. There are no product lines on this
                // path.
                doc.Linhas.AddValor(MioResources.EntregaValores, total);
                if (!String.IsNullOrEmpty(Linhaextra)) doc.Linhas.AddTexto(Linhaextra);


                doc.Posto = posto;
                doc.DescricaoAutomatica = true;
                // Whatever payment list the caller passed is attached to the document as it is.
                doc.Pagamentos = pagamentos;
                MioApplicationBase.Log("Carregamento 7");
                var result = doc.InsertAndIntegrate(TransStart, null, caixa);
                MioApplicationBase.Log("Carregamento 8");
                // Carries the document, error message and success flag from the integration result
                // into the ActionResult.
                ActionResult<Documento> dr = ActionResult.New<Documento>(result.Documento, result.GetErrorMessage(), result.IsOk());
                MioApplicationBase.Log("Carregamento 9");
                return dr;
            }
        }

        /// <summary>
        /// Issues a simplified sales invoice with one top-up product line priced at total. Any
        /// exception is logged and returned as a failed result instead of being thrown.
        /// </summary>
        private ActionResult<Documento> CarregamentoFatura(bool TransStart, decimal total, DateTime DataHora, DocumentoPagamentoList pagamentos, Posto posto = null)
        {

            // The top-up product parameter is checked before any document is created.
            if (MioApplication.SIGE.Params.Contabilidade.CarregamentoProdutoFaturaSimplificada == null)
                return ActionResult.New<Documento>(null, "Erro | CarregamentoFatura: é necessário configurar o parâmetro 'Contabilidade > Carregamento - Produto fatura simplificada'.", false);

            ActionResult<Documento> dr;
            try
            {
                TipoConfiguracaoSerie tipo = TipoConfiguracaoSerie.VendaSimplificada;
                TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(DataHora, tipo, null);
                if (serie == null)
                    return ActionResult.New<Documento>(null, "Erro | CarregamentoFatura: " + MioResources.FaltaConfigurarSerie, false);

                Documento doc = new Documento(Database);
                doc.FillUtilizador(serie, DataHora, this);

                // Quantity 1 with a price built from total and the three other price components
                // set to zero.
                doc.Linhas.AddCarregamento(MioApplication.SIGE.Params.Contabilidade.CarregamentoProdutoFaturaSimplificada, 1, new PrecoProduto(total, 0, 0, 0));

                doc.Posto = posto;
                doc.DescricaoAutomatica = true;
                doc.Pagamentos = pagamentos;
                // No caixa is passed here, unlike the ordinary top-up path.
                var result = doc.InsertAndIntegrate(TransStart);
                dr = ActionResult.New<Documento>(result.Documento, result.GetErrorMessage(), result.IsOk());
            }
            catch (Exception e)
            {
                MioApplicationBase.Log("UtilizadorConta.CarregamentoFatura() | " + e.Message, EventLogEntryType.Error);
                return ActionResult.New<Documento>(null, "Erro | CarregamentoFatura: " + e.Message, false);
            }

            return dr;
        }

        /// <summary>
        /// POS
        /// </summary>
        public ActionResult<Documento> Carregamento(bool TransStart, decimal total, DateTime DataHora, DocumentoPagamentoList pagamentos, TipoDocumentoSerie serie, bool importacaoSIGE2 = false)
        {
            if (Utilizador == null)
                return ActionResult.New<Documento>(null, MioResources.UtilizadorNaoExiste, false);

            // With no series, it fails before creating a document.
            if (serie == null)
                return ActionResult.New<Documento>(null, MioResources.FaltaConfigurarSerie, false);

            Documento doc = new Documento(Database);
            doc.ImportacaoSIGE2 = importacaoSIGE2;
            doc.FillUtilizador(serie, DataHora, this);
            doc.Linhas.AddValor(MioResources.EntregaValores, total);
            doc.DescricaoAutomatica = true;
            doc.Pagamentos = pagamentos;
            var result = doc.InsertAndIntegrate(TransStart);
            ActionResult<Documento> dr = ActionResult.New<Documento>(result.Documento, result.GetErrorMessage(), result.IsOk());
            return dr;
        }

        /// <summary>
        /// Sells an Equitrac top-up inside a transaction this method opens itself. It returns null
        /// in design mode. On success it records the top-up with Equitrac, appends the returned
        /// balance as a text line, saves the document again and commits. On failure or exception it
        /// rolls back.
        /// </summary>
        public ActionResult<Documento> CarregaContaEquitrac(decimal total, DateTime DataHora, SectorEquitrac sector)
        {
            try
            {
                if (MioEnv.InDesignMode)
                    return null;

                if (this.Utilizador == null)
                    return ActionResult.New<Documento>(null, MioResources.UtilizadorNaoExiste, false);

                TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(DataHora, TipoConfiguracaoSerie.VendaSimplificada, null);

                if (serie == null)
                    return ActionResult.New<Documento>(null, MioResources.FaltaConfigurarSerie, false);

                Documento doc = new Documento(Database);
                doc.FillUtilizador(serie, DataHora, this);
                doc.Linhas.AddNormal(MioApplication.SIGE.Params.Integracoes.ProdutoCarregamentoEquitrac, 1, new PrecoProduto(total, 0, 0, 0));
                doc.DescricaoAutomatica = true;

                // The transaction is opened here and false is passed below. That way the insert,
                // the Equitrac call and the follow-up Update commit or roll back together.
                Sige3AppBase.Database.StartTransaction();
                var result = doc.InsertAndIntegrate(false);

                ActionResult<Documento> dr = ActionResult.New<Documento>(result.Documento, result.GetErrorMessage(), result.IsOk());

                //Se o registo do documento for efectuado com sucesso
                if (result.IsOk())
                {
                    EquitracBusinessTriggers e = new EquitracBusinessTriggers(sector);
                    // Runs only after the document was stored, so Equitrac is never credited for a
                    // document that failed to integrate.
                    Result<decimal> saldoEquitrac = e.Carregamento(doc);

                    doc.Linhas.AddTexto(MioResources.SaldoEquitrac + " :" + MioConv.MoneyToStr(saldoEquitrac.Value));
                    // The text line is added after integration, so the document is saved a second
                    // time before the commit.
                    doc.Update();
                    Sige3AppBase.Database.Commit();
                }
                else
                {
                    Sige3AppBase.Database.Rollback();
                }

                return dr;
            }
            catch (Exception e)
            {
                ActionResult<Documento> dr = ActionResult.New<Documento>(null, e.Message, false);

                // The rollback is guarded because the exception may happen before
                // StartTransaction, for example while getting the series.
                if (Sige3AppBase.Database.IsInTransaction) Sige3AppBase.Database.Rollback();

                return dr;
            }
        }

        /// <summary>
        /// Top-up paid by MB. Credit accounts go through the simplified invoice path when that
        /// parameter is on. Otherwise it returns null when there is no user or no series.
        /// Integration failures are logged, and result.Documento is returned either way.
        /// </summary>
        public Documento CarregamentoMB(bool TransStart, decimal total, DateTime DataHora, TipoDocumentoSerie serie, string modocarergamento = "")
        {
            if (MioApplication.SIGE.Params.Contabilidade.CarregamentoFaturaSimplificada && Tipo == ContaTipos.Crédito)
            {
                // The credit path takes its series from configuration, not from serie, and is
                // checked before the null user and series checks.
                return CarregamentoFatura(TransStart, total, DataHora, GetPagamentosMB(total, modocarergamento)).Value;
            }
            else if (Utilizador == null)
                return null;

            else if (serie == null)
                return null;

            Documento doc = new Documento(Database);
            doc.FillUtilizador(serie, DataHora, this);
            doc.Linhas.AddValor(MioResources.EntregaValores, total);
            doc.DescricaoAutomatica = true;
            doc.Pagamentos = GetPagamentosMB(total, modocarergamento);
            var result = doc.InsertAndIntegrate(TransStart);

            if (!result.IsOk())
                MioApplicationBase.Log("CarregamentoMB -> " + result.GetErrorMessage(), EventLogEntryType.Error);

            return result.Documento;
        }

        /// <summary>
        /// Builds a one-entry payment list for the full total with no change. It uses the named
        /// payment mode when given, otherwise the default MB mode. If the mode cannot be found it
        /// logs the problem and returns an empty list.
        /// </summary>
        private DocumentoPagamentoList GetPagamentosMB(decimal total, string modopagamento = "")
        {
            var pgsnew = new DocumentoPagamento(Sige3AppBase.Database);
            pgsnew.DataPagamento = Sige3AppBase.Now;

            pgsnew.ValorEntregue = total;
            pgsnew.Maximo = total;
            pgsnew.Troco = 0;

            // A non-empty name replaces the default mode, even when that name does not resolve to
            // a mode.
            ModoPagamento mp = ModoPagamento.getDefaultMB();
            if (!String.IsNullOrEmpty(modopagamento))
                mp = ModoPagamento.GetByName(modopagamento);

            if (mp == null)
            {
                MioApplicationBase.Log("Modo de pagamento MB não existe " , EventLogEntryType.Error);
                return new DocumentoPagamentoList(Sige3AppBase.Database);
            }

            pgsnew.refModoPagamento = mp.ID;

            // The MB cash plan is attached only when configured. Otherwise refPlano keeps its
            // default.
            if (MioApplication.SIGE.Params.CaixaMB != null)
                pgsnew.refPlano = MioApplication.SIGE.Params.CaixaMB.ID;

            DocumentoPagamentoList pagamentos = new DocumentoPagamentoList(Sige3AppBase.Database);
            pagamentos.Add(pgsnew);

            return pagamentos;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Errors.none and any value without a case map to an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.TipoConta:
                    return MioResources.NaoPodeEliminarContaNormal;
                case Errors.PlanoNull:
                    return MioResources.Plano_de_Contas_nao_existe;
                case Errors.UtilizadorNull:
                    return MioResources.UtilizadorNaoExiste;
                case Errors.TipoSeleccionar:
                    return MioResources.Falta_indicar_o_tipo_de_Conta;
                case Errors.TipoContaSelecionado:
                    return MioResources.NaoPodeTerMaisUmaContaDesteTipo;
                case Errors.NaoPodeEliminarConta:
                    return MioResources.Nao_pode_eliminar_Conta;
                case Errors.PlanoContaNaoCriado:
                    return MioResources.ErroAoCriarPlanoContas;

                default: return "";
            }
        }

        public override bool NoError
        {
            // True only when the last check left Error at none.
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Checks run in a fixed order, and each runs only while NoError holds, so the first
        /// failure wins. For example, an Indefinido account with no user reports TipoSeleccionar.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (NoError && this.Tipo == ContaTipos.Indefinido)
                this.Error = Errors.TipoSeleccionar;

            if (NoError && this.Utilizador == null)
                this.Error = Errors.UtilizadorNull;

            if (NoError && this.Plano == null)
                this.Error = Errors.PlanoNull;

            // This check runs last because VerificaTipoConta dereferences Utilizador, which the
            // earlier check has already confirmed is not null.
            if (NoError && !VerificaTipoConta(this.Tipo))
                this.Error = Errors.TipoContaSelecionado;

            return NoError;
        }

        /// <summary>
        /// Fails when the same user has another account of this type, other than this one by ID,
        /// that is not replaced and has a plan. That limits each type to one live account per user.
        /// </summary>
        private bool VerificaTipoConta(ContaTipos tipo)
        {
            UtilizadorContaList contas = Utilizador.GetContaListByTipoExcludeSubstituidas(tipo);

            if (contas.Exists(p => p.Tipo == this.Tipo && p.Plano != null && p.ID != this.ID))
                return false;

            return true;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            // Credit accounts always fail deletion with TipoConta.
            if (NoError && this.Tipo == ContaTipos.Crédito)
                Error = Errors.TipoConta;

            // An account without a plan passes. With a plan, deletion depends on Plano.CanDelete.
            if (NoError && Plano != null && !Plano.CanDelete())
                Error = Errors.NaoPodeEliminarConta;

            return NoError;
        }

        /// <summary>
        /// Returns the whole credit to the user. A zero balance gives SaldoZero, and a positive
        /// balance (a debt) gives SaldoInsuficiente. Normal and Crédito accounts get a Devolucoes
        /// document; manuals, ContaManuais and study-visit accounts use RetornarSubsidios;
        /// self-consumption accounts get an OperacoesDiversas document. Every exit pairs the
        /// IfStartedByMe rollback or commit with the same TransStart flag.
        /// </summary>
        public RetornarSaldoResult RetornarSaldo(bool TransStart, DocumentoPagamentoList pagamentos = null)
        {
            Documento doc = null;
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                // Saldo is recomputed on every read, so each comparison and each later use queries
                // again.
                if (Saldo == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.SaldoZero();
                }

                if (Saldo > 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.SaldoInsuficiente();
                }

                TipoDocumentoSerie seriedevolucoes;
                DateTime hoje;
                InsertAndIntegrateResult result;

                // Only Normal and Crédito skip this block and reach the Devolucoes document below.
                // Any other type not listed here returns InvalidTipo.
                if (Tipo != ContaTipos.Normal && Tipo != ContaTipos.Crédito)
                {

                    if (Tipo == ContaTipos.ContaManuais || Tipo == ContaTipos.Manuais || Tipo == ContaTipos.VisitaEstudo)
                    {
                        // The helper integrates with false, so its work runs inside the
                        // transaction handled here.
                        RetornarSaldoResult rtsaldo = RetornarSubsidios(out doc);
                        if (!rtsaldo.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return rtsaldo;
                        }
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return rtsaldo;
                    }
                    else if(Tipo == ContaTipos.ContaAutoConsumo)
                    {
                        if (MioApplication.SIGE.Params.CaixaAutoConsumo == null)
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RetornarSaldoResult.ErrorMEnsagem(Strings.MioResources.Conta_de_caixa_nao_definida);
                        }

                        doc = new Documento(Database);
                        Plano contaconta = Plano;
                        Plano contacaixa = MioApplication.SIGE.Params.CaixaAutoConsumo;


                        // The series is looked up at the application's current time, and the
                        // document is dated the same way.
                        seriedevolucoes = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.OperacoesDiversas, null);

                        if (seriedevolucoes == null)
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RetornarSaldoResult.SerieNull();
                        }

                        doc.FillOperacoesDiversas(seriedevolucoes, Sige3AppBase.Now);
                        doc.refOperador = Sige3AppBase.Info.Operator.ID;

                        // With Plano.Saldo at -30, the account plan gets +30 and the cash plan
                        // -30, which brings the account back to zero.
                        doc.Linhas.AddContabilidade(contaconta, -Plano.Saldo);
                        doc.Linhas.AddContabilidade(contacaixa, Plano.Saldo);
                        doc.refUtilizador = refUtilizador;
                        doc.refUtilizadorConta = ID;

                        // TransStart is passed through to UpdateAndIntegrate as well as guarding
                        // the commit below.
                        result = doc.UpdateAndIntegrate(TransStart);
                        if (!result.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RetornarSaldoResult.ErrorMEnsagem("Erro ao gerar documento:" + result.GetErrorMessage());
                        }

                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return RetornarSaldoResult.Ok(doc);
                    }
                    else
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return RetornarSaldoResult.InvalidTipo();
                    }
                }

                hoje = Sige3AppBase.Now;
                seriedevolucoes = MioApplication.SIGE.Params.Serie.GetSerie(hoje, TipoConfiguracaoSerie.Devolucoes, null);

                if (seriedevolucoes == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.SerieNull();
                }

                doc = new Documento(Database);
                // FillUtilizador fills the document for this account at today's date using the
                // Devolucoes series.
                doc.FillUtilizador(seriedevolucoes, hoje, this);
                // The line amount is positive. For example, a Saldo of -12.50 gives a 12.50 return
                // line.
                doc.Linhas.AddValor(MioResources.RetornoSaldo, -Saldo);
                // Payments are attached only when given. Otherwise the document keeps whatever
                // FillUtilizador set.
                if (pagamentos != null)
                    doc.Pagamentos = pagamentos;

                result = doc.InsertAndIntegrate(TransStart);

                if (!result.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.ErrorMEnsagem(result.GetErrorMessage());
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return RetornarSaldoResult.Ok(doc);
            }
            catch (Exception e)
            {
                // Any exception is turned into a result after the rollback, so callers always get
                // a RetornarSaldoResult.
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return RetornarSaldoResult.Error(e);
            }
        }

        /// <summary>
        /// Import variant that always manages its own transaction. Subsidy-type accounts and
        /// self-consumption accounts return only valor, using the given series for
        /// self-consumption. Normal and Crédito accounts look up their own Devolucoes series for
        /// data and still return the full -Saldo, not valor.
        /// </summary>
        public RetornarSaldoResult RetornarSaldoSIGE2(decimal valor, DateTime data, TipoDocumentoSerie serie)
        {
            // Hard-coded to true, so the IfStartedByMe calls below always act as the owner of the
            // transaction.
            bool TransStart = true;
            Documento doc = null;
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                if (Saldo == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.SaldoZero();
                }

                if (Saldo > 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.SaldoInsuficiente();
                }

                InsertAndIntegrateResult result;

                if (Tipo != ContaTipos.Normal && Tipo != ContaTipos.Crédito)
                {

                    if (Tipo == ContaTipos.ContaManuais || Tipo == ContaTipos.Manuais || Tipo == ContaTipos.VisitaEstudo)
                    {
                        RetornarSaldoResult rtsaldo = RetornarSubsidiosParcial(out doc, valor);
                        if (!rtsaldo.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return rtsaldo;
                        }
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return rtsaldo;
                    }
                    else if (Tipo == ContaTipos.ContaAutoConsumo)
                    {
                        if (MioApplication.SIGE.Params.CaixaAutoConsumo == null)
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RetornarSaldoResult.ErrorMEnsagem(Strings.MioResources.Conta_de_caixa_nao_definida);
                        }

                        doc = new Documento(Database);
                        Plano contaconta = Plano;
                        Plano contacaixa = MioApplication.SIGE.Params.CaixaAutoConsumo;

                        if (serie == null)
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RetornarSaldoResult.SerieNull();
                        }

                        // The document is dated at the application's current time, not data, and
                        // is flagged as imported.
                        doc.FillOperacoesDiversas(serie, Sige3AppBase.Now);
                        doc.ImportacaoSIGE2 = true;
                        doc.refOperador = Sige3AppBase.Info.Operator.ID;

                        // +valor on the account and -valor on cash, the same direction as the full
                        // return in RetornarSaldo.
                        doc.Linhas.AddContabilidade(contaconta, valor);
                        doc.Linhas.AddContabilidade(contacaixa, -valor);
                        doc.refUtilizador = refUtilizador;
                        doc.refUtilizadorConta = ID;

                        result = doc.UpdateAndIntegrate(TransStart);
                        if (!result.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RetornarSaldoResult.ErrorMEnsagem("Erro ao gerar documento:" + result.GetErrorMessage());
                        }

                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return RetornarSaldoResult.Ok(doc);
                    }
                    else
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return RetornarSaldoResult.InvalidTipo();
                    }
                }

                // This overwrites the serie argument, so a series passed by the caller is ignored
                // on this path.
                serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Devolucoes, null);

                if (serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.SerieNull();
                }

                doc = new Documento(Database);
                doc.FillUtilizador(serie, data, this);
                // The full balance is returned here, even when valor is smaller.
                doc.Linhas.AddValor(MioResources.RetornoSaldo, -Saldo);

                result = doc.InsertAndIntegrate(TransStart);

                if (!result.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return RetornarSaldoResult.ErrorMEnsagem(result.GetErrorMessage());
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return RetornarSaldoResult.Ok(doc);
            }
            catch (Exception e)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return RetornarSaldoResult.Error(e);
            }
        }

        /// <summary>
        /// Moves the whole subsidy balance back to a cash plan that depends on the type, in a
        /// Reembolso document. The out document is set only on success. Integration runs without
        /// its own transaction, inside the caller's.
        /// </summary>
        private RetornarSaldoResult RetornarSubsidios(out Documento documento)
        {
            documento = null;

            DateTime now = Sige3AppBase.Now;
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Reembolso, null);

            if (serie == null)
            {
                return RetornarSaldoResult.SerieNull();
            }
            Documento doc = new Documento(Database);
            doc.FillUtilizador(serie, now, this);
            Plano caixa = null;
            // Only Manuais and VisitaEstudo have their own cash plans. ContaManuais and every
            // other type fall through to CaixaSubsidio.
            if(this.Tipo == ContaTipos.Manuais)
                caixa = MioApplication.SIGE.Params.CaixaManuais;
            else if (this.Tipo == ContaTipos.VisitaEstudo)
                caixa = MioApplication.SIGE.Params.CaixaVisitaEstudo;
            else
                caixa = MioApplication.SIGE.Params.CaixaSubsidio;

            // With a Saldo of -20, the cash plan gets -20 and the account plan +20, which brings
            // the account to zero.
            doc.Linhas.AddContabilidade(caixa, Saldo);

            doc.Linhas.AddContabilidade(Plano, -Saldo);
            InsertAndIntegrateResult result = doc.InsertAndIntegrate(false);

            if (!result.IsOk())
            {
                return RetornarSaldoResult.ErrorMEnsagem(result.GetErrorMessage());
            }

            documento = doc;
            return RetornarSaldoResult.Ok(doc);
        }

        /// <summary>
        /// Same as RetornarSubsidios but moves the given valor instead of the whole balance.
        /// </summary>
        private RetornarSaldoResult RetornarSubsidiosParcial(out Documento documento,decimal valor)
        {
            documento = null;

            DateTime now = Sige3AppBase.Now;
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Reembolso, null);

            if (serie == null)
            {
                return RetornarSaldoResult.SerieNull();
            }
            Documento doc = new Documento(Database);
            doc.FillUtilizador(serie, now, this);
            Plano caixa = null;
            if (this.Tipo == ContaTipos.Manuais)
                caixa = MioApplication.SIGE.Params.CaixaManuais;
            else if (this.Tipo == ContaTipos.VisitaEstudo)
                caixa = MioApplication.SIGE.Params.CaixaVisitaEstudo;
            else
                caixa = MioApplication.SIGE.Params.CaixaSubsidio;

            // The signs are written the opposite way to RetornarSubsidios because valor is
            // positive. For example, valor 20 gives cash -20 and plan +20, the same as returning a
            // Saldo of -20.
            doc.Linhas.AddContabilidade(caixa, -valor);

            doc.Linhas.AddContabilidade(Plano, valor);
            InsertAndIntegrateResult result = doc.InsertAndIntegrate(false);

            if (!result.IsOk())
            {
                return RetornarSaldoResult.ErrorMEnsagem(result.GetErrorMessage());
            }

            documento = doc;
            return RetornarSaldoResult.Ok(doc);
        }

        /// <summary>
        /// Lets a caller that already holds the user set the cache and avoid a lookup. It does
        /// nothing when the user is null or its id does not match refUtilizador.
        /// </summary>
        internal void FillUtilizador(Utilizador utilizador)
        {
            if (utilizador == null || utilizador.ID!=this.refUtilizador)
                return;

            _utilizador = utilizador;
        }

        public decimal GetConsumoDoDia()
        {
            return GetConsumoDoDia(Sige3AppBase.Now);
        }
        public decimal GetConsumoDoDia(DateTime dt)
        {
            if (Plano == null)
                return 0;

            // Consumption for the day is taken entirely from the plan. An account without a plan
            // reports zero.
            decimal consumo = Plano.GetConsumoDia(dt);

            return consumo;
        }

        /// <summary>
        /// Spending room is the credit held plus an allowance. For example, a Saldo of 15 (a debt)
        /// with a limit of 50 gives 35. Self-consumption accounts use the POS limit, credit
        /// accounts use the user's limit, and other types get no allowance.
        /// </summary>
        public decimal GetSaldoComCreditoInv()
        {
            if (Tipo == ContaTipos.ContaAutoConsumo)
                return -Saldo + MioApplication.SIGE.POS.Params.LimiteAutoconsumo;
            else if(Tipo == ContaTipos.Crédito )
                return -Saldo + this.Utilizador.LimiteCredito;
            else
                return -Saldo;
        }

        public override IDBEntityListBase GetListInstance()
        {
            // Gives generic list code a list bound to this entity's database.
            return new UtilizadorContaList(base.Database);
        }

        public override string DisplayName
        {
            // Empty when there is no plan. Otherwise it is the plan name followed by the type in
            // parentheses.
            get { return Plano == null ? "" : Plano.Nome + "(" + this.TipoAsStr + ")"; }
        }

        UtilizadorProdutoPrecoBusinessBase _UtilizadorProdutoPrecoBusinessBase = null;
        /// <summary>
        /// Do produto do Utilizador
        /// </summary>
        public UtilizadorProdutoPrecoBusinessBase GetUtilizadorProdutoPrecoBusiness()
        {
            // Fetched through the business layer's user and cached for the lifetime of this
            // instance. Changing refUtilizador later does not refresh it.
            if (_UtilizadorProdutoPrecoBusinessBase == null)
                _UtilizadorProdutoPrecoBusinessBase = GetBusiness().GetUtilizador().GetBusiness().GetUtilizadorProdutoPrecoBusiness();

            return _UtilizadorProdutoPrecoBusinessBase;
        }

        public bool PodeVenderSaldoNegativo()
        {
            // A global POS setting that is the same for every account, whatever its type or
            // balance.
            return MioApplication.SIGE.POS.Params.VendeComSaldoNegativo;
        }

        public RetornarSaldoResult Regularizar(decimal valor)
        {
            return Regularizar(valor, Sige3AppBase.Now);
        }

        /// <summary>
        /// The Reembolso series is looked up at the current time even when data is in the past,
        /// while the document itself is dated data. It adds +valor to the credit regularisation
        /// account and -valor to this plan, and opens no transaction of its own.
        /// </summary>
        public RetornarSaldoResult Regularizar(decimal valor, DateTime data)
        {
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Reembolso, null);

            if (serie == null)
            {
                return RetornarSaldoResult.SerieNull();
            }

            Documento doc = new Documento(Database);
            doc.FillUtilizador(serie, data, this);
            Plano planoRegCredito = MioApplication.SIGE.Params.Contabilidade.ContaRegularizacaoCredito;

            doc.Linhas.AddContabilidade(planoRegCredito, valor, MioResources.Regularizacao_Credito);
            doc.Linhas.AddContabilidade(this.Plano, -valor, MioResources.Regularizacao_Credito);
            // false means integration does not start a transaction, so atomicity depends on the
            // caller.
            InsertAndIntegrateResult result = doc.InsertAndIntegrate(false);

            if (!result.IsOk())
            {
                return RetornarSaldoResult.ErrorMEnsagem(result.GetErrorMessage());
            }
            return RetornarSaldoResult.Ok(doc);
        }

        public bool IsPrioritaria()
        {
            // Subsidios, ContaManuais and Crédito are the only priority types. They are the same
            // three that get low numbers from ContaPrioridade.
            switch(Tipo)
            {
                case ContaTipos.Crédito:
                case ContaTipos.ContaManuais:
                case ContaTipos.Subsidios:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Subsidios 1, ContaManuais 2 and Crédito 3. Every other type gets 1000, far above the
        /// three priority types. The stored Prioridade column is not read here.
        /// </summary>
        public int ContaPrioridade()
        {
            switch (Tipo)
            {
                case ContaTipos.Subsidios:
                    return 1;
                case ContaTipos.ContaManuais:
                    return 2;
                case ContaTipos.Crédito:
                    return 3;
            }

            return 1000;
        }
    }
}
