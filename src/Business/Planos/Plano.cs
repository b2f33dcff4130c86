/*
 * Models an account in a chart of accounts and the movements posted to it. Balances and monthly
 * totals come from queries on Database.PropertiesProvider, where a DBNull result is read as zero.
 * The related third parties, user accounts and statement entries are loaded into private lists on
 * first use and then reused. Movements are written as PlanoCC rows. When the account code holds
 * tags in braces such as {Posto}, the movement is sent to a concrete account whose code is built
 * from the document, and that account is created on first use. CanUpdate and CanDelete record the
 * first broken rule in Error, and ErrorMsg turns that value into text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Types;

using QuabeLor.Strings;
using QuabeLor.BusinessLayer;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor;
using QuabeLor.Business.Terceiros;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Types.Enums;
using QuabeLor.Business;

namespace QuabeLor.Business.Planos
{
    /// <summary>
    /// Extends the generated row tblPlano; the Tipo and TipoConta members below hide its integer
    /// columns behind enum-typed views.
    /// </summary>
    public class Plano : tblPlano , ItblPlano
    {
        /// <summary>
        /// Validation results: none means no rule failed, and each other value has a text in
        /// ErrorMsg(Errors).
        /// </summary>
        public enum Errors
        {
            none,
            NomeNull,
            CodigoNull,
            CCnotNull,
            TerceirosNotNull,
            ContasNotNull,
            ProdutosNotNull,
            CodigoDuplicado,
            UContaAssociada
		}

        /// <summary>
        /// Balance handed in through SetSaldo; while it is null, the balance is read from the
        /// database.
        /// </summary>
        private decimal? SaldoCalculado;
        private ProdutoList _produtos;
        /// <summary>
        /// These lists are loaded by their getters on first access and kept for the life of the
        /// instance, so later database changes are not seen through them.
        /// </summary>
        private TerceiroList _terceiros;
        private UtilizadorContaList _contas;
        private PlanoCCList _extrato;
        /// <summary>
        /// Maps each tag name that may appear in braces inside Codigo to a function that takes the
        /// replacement text from a Documento.
        /// </summary>
        static private Dictionary<string, Func<Documento,string>> _ContasBuilder;
        /// <summary>
        /// Built lazily on first read; the constructor also builds it, so it is already filled once
        /// any instance exists.
        /// </summary>
        static public Dictionary<string, Func<Documento,string>> ContasBuilder
        {
            get
            {
                if (_ContasBuilder == null)
                    InitContasBuilder();
                return _ContasBuilder;
            }
        }

        public Errors Error;

        /// <summary>
        /// New accounts start not deleted, with TipoConta Desenvolvido and an empty code and name;
        /// CanUpdate fails until Nome and Codigo are filled.
        /// </summary>
        public Plano(Sige3Database db)
            : base(db)
        {
            InitContasBuilder();
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            TipoConta = PlanoContaTipos.Desenvolvido;
            Codigo = "";
            Nome = "";
        }

        /// <summary>
        /// The null check makes this run only once. AddTag goes through the ContasBuilder property,
        /// which finds the dictionary already assigned and so does not recurse. For example,
        /// "{Posto}" is replaced by the Posto code of the posting document, as text.
        /// </summary>
        private static void InitContasBuilder()
        {
            if (_ContasBuilder == null)
            {
                _ContasBuilder = new Dictionary<string, Func<Documento, string>>();
                AddTag("Posto", p => p.Posto.Codigo.ToString());
                AddTag("Estabelecimento", p => p.Posto.Establecimento.Codigo.ToString());
                AddTag("Classe", p => p.Utilizador.UtilizadorClasse.Codigo);
            }
        }

        #region IDBEntity

        public long ID
        {
            get
            {
                return PlanoID;
            }
            set
            {
                PlanoID = value;
            }
        }

        #endregion IDBEntity

        public decimal Saldo
        {
            get
            {
                return GetSaldo();
            }
        }

        /// <summary>
        /// Caches a balance computed elsewhere, so GetSaldo and GetSaldoCalculado can skip the
        /// database query.
        /// </summary>
        public void SetSaldo(decimal valor)
        {
            SaldoCalculado = valor;
        }

        /// <summary>
        /// While the shared database is in a transaction the cached value is ignored and the
        /// balance is always queried, so movements made inside the transaction are counted. A null
        /// or DBNull result gives 0.
        /// </summary>
        public decimal GetSaldo()
        {
            if (!Sige3AppBase.Database.IsInTransaction)
                if (SaldoCalculado.HasValue)
                    return SaldoCalculado.Value;
            object st = Database.PropertiesProvider.Plano_Saldo(PlanoID);
            if (st == null || st.GetType() == typeof(DBNull))
                return 0;
            return (decimal)(st);
        }

        /// <summary>
        /// Works like GetSaldo, except that a cached value is returned even during a transaction.
        /// </summary>
        public decimal GetSaldoCalculado
        {
            get
            {
                if (SaldoCalculado.HasValue)
                    return SaldoCalculado.Value;
                else
                {
                    object st = Database.PropertiesProvider.Plano_Saldo(PlanoID);
                    if (st == null || st.GetType() == typeof(DBNull))
                        return 0;
                    return (decimal)(st);
                }
            }
        }

        public string SaldoAsStr
        {
            get
            {
                return MioConv.ToStr(Saldo);
            }
        }

        public decimal SaldoCaixaFechado
        {
            get
            {
                return GetSaldoCaixaFechado();
            }
        }

        /// <summary>
        /// Balance from the provider's closed-cash query; DBNull gives 0.
        /// </summary>
        public decimal GetSaldoCaixaFechado()
        {
            object st = Database.PropertiesProvider.Plano_SaldoCaixaFechado(PlanoID);
            if (st.GetType() == typeof(DBNull))
                return 0;
            return (decimal)(st);
        }

        public string SaldoCaixaFechadoAsStr
        {
            get
            {
                return MioConv.ToStr(SaldoCaixaFechado);
            }
        }

        public decimal SaldoCaixaAberto
        {
            get
            {
                return GetSaldoCaixaAberto();
            }
        }

        /// <summary>
        /// Balance from the provider's open-cash query; DBNull gives 0.
        /// </summary>
        public decimal GetSaldoCaixaAberto()
        {
            object st = Database.PropertiesProvider.Plano_SaldoCaixaAberto(PlanoID);
            if (st.GetType() == typeof(DBNull))
                return 0;
            return (decimal)(st);
        }

        public string SaldoCaixaAbertoAsStr
        {
            get
            {
                return MioConv.ToStr(SaldoCaixaAberto);
            }
        }

        public TerceiroList Terceiros
        {
            get
            {
                return GetTerceiros();
            }
        }

        /// <summary>
        /// Loaded once with SelectByPlano; later calls return the same list even if the third
        /// parties change.
        /// </summary>
        private TerceiroList GetTerceiros()
        {
            if (_terceiros != null)
                return _terceiros;
            _terceiros = new TerceiroList(Database);
            _terceiros.SelectByPlano(this);
            return _terceiros;
        }

        public UtilizadorContaList Contas
        {
            get
            {
                return GetContas();
            }
        }

        /// <summary>
        /// Same caching as GetTerceiros, here for the user accounts linked to this account.
        /// </summary>
        private UtilizadorContaList GetContas()
        {
            if (_contas != null)
                return _contas;
            _contas = new UtilizadorContaList(Database);
            _contas.SelectByPlano(this);
            return _contas;
        }

        public PlanoCCList Extrato
        {
            get
            {
                return GetExtrato();
            }
        }

        /// <summary>
        /// The PlanoCC entries of this account, loaded once; CanDelete uses their count.
        /// </summary>
        private PlanoCCList GetExtrato()
        {
            if (_extrato != null)
                return _extrato;
            _extrato = new PlanoCCList(Database);
            _extrato.SelectByPlano(this);
            return _extrato;
        }

        public string CodigoNome
        {
            get
            {       
                return Codigo + " - " + Nome;
            }
        }

        /// <summary>
        /// The cast does not check that the stored number is a defined PlanoTipos value.
        /// </summary>
        new public PlanoTipos Tipo
        {
            get
            {
                return (PlanoTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        /// <summary>
        /// Raw integer of the same column, for callers that store or bind the number directly.
        /// </summary>
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        /// <summary>
        /// Same enum view as Tipo, here over the TipoConta column.
        /// </summary>
        new public PlanoContaTipos TipoConta
        {
            get
            {
                return (PlanoContaTipos)base.TipoConta;
            }
            set
            {
                base.TipoConta = (int)value;
            }
        }

        public int TipoContaAsInt
        {
            get
            {
                return base.TipoConta;
            }
            set
            {
                base.TipoConta = value;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the cached list objects with
        /// this instance.
        /// </summary>
        public new Plano Clone()
        {
            return (Plano)this.MemberwiseClone();
        }

        /// <summary>
        /// Identity is the database key alone, so two instances with the same PlanoID are equal
        /// even if other fields differ.
        /// </summary>
        public bool Equals(Plano plano)
        {
            if (plano == null)
                return false;
            return plano.PlanoID == PlanoID;
        }

        #region Metodos
        /// <summary>
        /// Posts a movement for a document. The target account comes from GetPlano, so for a tagged
        /// code it can be an account other than this one. A refFechoCaixa of 0 leaves the entry
        /// outside any cash closing, which PlanoCC.CanUpdate requires. Returns Ok when Insert gives
        /// a positive value, otherwise the entry's error text.
        /// </summary>
        internal Result AddCC(Documento doc, decimal valor)
        {
            PlanoCC plCC = new PlanoCC(Database);
            plCC.refPlano = GetPlano(doc);
            plCC.Data = doc.Data;
            plCC.Descricao = doc.Descricao;
            plCC.Valor = valor;
            plCC.refDocumento = doc.DocumentoID;
            plCC.IsSaldoInicial = false;
            plCC.refFechoCaixa = 0;
            if (plCC.Insert() > 0)
                return Result.NewOk();
            else
                return Result.Error(plCC.ErrorMsg());
        }

        /// <summary>
        /// Posts a movement with no document (refDocumento 0) straight to this account; AjustaSaldo
        /// uses it.
        /// </summary>
        internal Result AddCC(string descricao, decimal valor, DateTime data)
        {
            PlanoCC plCC = new PlanoCC(Database);
            plCC.refPlano = ID;
            plCC.Data = data;
            plCC.Descricao = descricao;
            plCC.Valor = valor;
            plCC.refDocumento = 0;
            plCC.IsSaldoInicial = false;
            plCC.refFechoCaixa = 0;
            if (plCC.Insert() > 0)
                return Result.NewOk();
            else
                return Result.Error(plCC.ErrorMsg());
        }

        /// <summary>
        /// Finds the account a document posts to. A code without "{" maps to this account.
        /// Otherwise each known tag found in the code is replaced with its extracted text; for
        /// example, Codigo "62{Posto}" and a document whose Posto code is 3 give "623". The result
        /// is looked up by code. If no account has it, a new one is inserted with that code and
        /// this account's Nome, Tipo and TipoConta, and the value Insert returns is used. Tags
        /// missing from ContasBuilder stay in the code as written.
        /// </summary>
        private long GetPlano(Documento doc)
        {
            if (!Codigo.Contains("{"))
                return ID;
            string cod = Codigo;
            foreach (string tag in ContasBuilder.Keys)
            {
                if (Codigo.Contains("{" + tag + "}"))
                {
                    Func<Documento, string> function;
					// TryGetValue finds the function here, because the tag comes from the
					// dictionary's own keys.
					ContasBuilder.TryGetValue(tag, out function);
					cod = cod.Replace("{" + tag + "}", function(doc));
                }
            }
            // A result of 0 from ToLong means no account holds this code.
            long pid = MioConv.ToLong(Sige3AppBase.Database.PropertiesProvider.PlanoByCodigo(cod));
            if (pid == 0)//cria
            {
                Plano plano = new Plano(Sige3AppBase.Database);
                plano.Codigo = cod;
                plano.Nome = Nome;
                plano.Tipo = Tipo;
                plano.TipoConta = TipoConta;
                return plano.Insert();
            }
            else
                return pid;
        }

        /// <summary>
        /// Loads every opening-balance entry and scans them for this account; returns null when the
        /// account has none.
        /// </summary>
        public PlanoCC GetSaldoInicialCC()
        {
            PlanoCCList list = new PlanoCCList(Database);
            list.SelectSaldosInicias();
            foreach (PlanoCC cc in list)
                if (cc.refPlano == PlanoID)
                    return cc;
            return null;
        }

        /// <summary>
        /// Wraps SetSaldoIniciallocal in a transaction. The same TransStart flag goes to the start,
        /// commit and rollback calls, and any exception triggers the rollback and is then rethrown
        /// to the caller.
        /// </summary>
        public void SetSaldoInicial(bool TransStart, DateTime data, decimal valor)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                SetSaldoIniciallocal(data, valor);
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                throw;
            }
        }

        /// <summary>
        /// An existing opening-balance entry is updated in place, even to zero; a new entry is
        /// created only for a nonzero value.
        /// </summary>
        public void SetSaldoIniciallocal(DateTime data, decimal valor)
        {
            PlanoCC cc = GetSaldoInicialCC();
            if (cc != null)
            {
                cc.Data = data;
                cc.Valor = valor;
                cc.Update();
            }
            else
            {
                if (valor == 0)
                    return;
                cc = new PlanoCC(Database);
                cc.refPlano = PlanoID;
                cc.Data = data;
                cc.Descricao = MioResources.SaldoInicial;
                cc.Valor = valor;
                cc.refDocumento = 0;
                cc.IsSaldoInicial = true;
                cc.refFechoCaixa = 0;
                cc.Insert();
            }
        }

        /// <summary>
        /// Balance before the given date, as computed by the provider; DBNull gives 0. AjustaSaldo
        /// relies on it.
        /// </summary>
        public decimal GetSaldoAnterior(DateTime data)
        {
            object saldo = Database.PropertiesProvider.Plano_SaldoAnterior(PlanoID,data);
            if (saldo == DBNull.Value)
                return 0;
            return (decimal)saldo;
        }

        /// <summary>
        /// Same as GetSaldoAnterior, limited to the movements of one user account.
        /// </summary>
        public decimal GetSaldoAnteriorConta(UtilizadorConta conta, DateTime data)
        {
            object saldo = Database.PropertiesProvider.Plano_SaldoAnteriorConta(conta.ID, PlanoID, data);
            if (saldo == DBNull.Value)
                return 0;
            return (decimal)saldo;
        }

        /// <summary>
        /// Total for one year and month. The Acumulados variants below call the provider's
        /// prior-period queries instead. DBNull gives 0 in each of them.
        /// </summary>
        public decimal GetDebitosMes(int ano,int mes)
        {
            object debitos = Database.PropertiesProvider.Plano_DebitosByAnoMes(PlanoID, ano, mes);
            if (debitos == DBNull.Value)
                return 0;
            return (decimal)debitos;
        }

        public decimal GetCreditosMes(int ano, int mes)
        {
            object creditos = Database.PropertiesProvider.Plano_CreditosByAnoMes(PlanoID, ano, mes);
            if (creditos == DBNull.Value)
                return 0;
            return (decimal)creditos;
        }

        public decimal GetDebitosAcumulados(int ano, int mes)
        {
            object debitos = Database.PropertiesProvider.Plano_DebitosAnterioresByAnoMes(PlanoID, ano, mes);
            if (debitos == DBNull.Value)
                return 0;
            return (decimal)debitos;
        }

        public decimal GetCreditosAcumulados(int ano, int mes)
        {
            object creditos = Database.PropertiesProvider.Plano_CreditosAnterioresByAnoMes(PlanoID, ano, mes);
            if (creditos == DBNull.Value)
                return 0;
            return (decimal)creditos;
        }

        /// <summary>
        /// Consumption for one day from the provider; DBNull gives 0.
        /// </summary>
        public decimal GetConsumoDia(DateTime data)
        {
            object consumo = Database.PropertiesProvider.Plano_ConsumoDia(PlanoID,data);
            if (consumo == DBNull.Value)
                return 0;
            return (decimal)consumo;
        }

        /// <summary>
        /// Reads the latest cash-closing state for this account; a null or DBNull state gives
        /// false.
        /// </summary>
        public bool IsInCaixaAberta()
        {
            object estado = Sige3AppBase.Database.PropertiesProvider.FechoCaixaLastAbertoFechado(ID);
            if (estado == null || estado == DBNull.Value)
                return false;
            return ((int)estado == 2); //Esta na caixa aberta
        }

        #endregion Metodos

        #region TBase Members

        /// <summary>
        /// Text for the rule recorded by the last CanUpdate or CanDelete.
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Errors.none, and any value not listed, give an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.CodigoNull:
                    return MioResources.O_código_nao_pode_ser_vazio;

                case Errors.CCnotNull:
                    return MioResources.A_conta_tem_lançamentos_em_conta_corrente;
                case Errors.TerceirosNotNull:
                    return MioResources.Há_terceiros_a_apontar_para_esta_conta;
                case Errors.ContasNotNull:
                    return MioResources.Há_utilizadores_a_apontar_para_esta_conta;
                case Errors.ProdutosNotNull:
                    return MioResources.Há_produtos_a_apontar_para_esta_conta;

                case Errors.CodigoDuplicado:
                    return MioResources.Nao_pode_introduzir_um_código_já_existente;
                case Errors.UContaAssociada:
                    return MioResources.UtilizadorContaAssociada;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        #region Update

        /// <summary>
        /// The checks run in order, and each runs only while NoError holds, so Error keeps the
        /// first failure: empty name, then empty code, then duplicate code. The duplicate check
        /// queries the database, so it runs only after the cheaper checks pass.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Nome.Length == 0)
                Error = Errors.NomeNull;
            if (NoError && Codigo.Length == 0)
                Error = Errors.CodigoNull;
            if (NoError && ExisteCodigo())
                Error = Errors.CodigoDuplicado;
            return NoError;
        }

        /// <summary>
        /// A code counts as taken when any account holding it has an ID other than this one's, so
        /// saving an existing account with its own code passes.
        /// </summary>
        private bool ExisteCodigo()
        {
            PlanoList list = new PlanoList(Sige3AppBase.Database);
            list.SelectByCodigo(Codigo);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ID != ID)
                    return true;
            }
            return false;
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Deletion is refused while the account has statement entries or third parties pointing to
        /// it. The third-party check runs without the NoError guard and builds a fresh list rather
        /// than using the cached Terceiros, so when both rules apply, Error ends as
        /// TerceirosNotNull.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && Extrato != null && Extrato.Count > 0)
                Error = Errors.CCnotNull;
            TerceiroList terlist = new TerceiroList(Sige3AppBase.Database);
            terlist.SelectByPlano(this);
            if (terlist.Count > 0)
                Error = Errors.TerceirosNotNull;

            return NoError;
        }

        #endregion Delete
        #endregion TBase Members

        /// <summary>
        /// An ID of 0 returns null without a query; otherwise null is returned when no row is
        /// found.
        /// </summary>
        public static Plano Select(Sige3Database db, long ID)
        {
            if (ID == 0)
                return null;
            else
            {
                Plano plano = new Plano(db);
                if (!plano.Select(ID))
                    return null;
                else
                    return plano;
            }
        }

        /// <summary>
        /// Creates an account with the next free code for the prefix, as given by PlanoList;
        /// returns null when Insert returns 0.
        /// </summary>
        public static Plano InsertNextPrefix(Sige3Database db, string prefix, int nzeros, string nome, PlanoTipos tipo)
        {
            Plano plano = new Plano(db);
            plano.Codigo = PlanoList.GetNextCodigoByPrefix(db, prefix, nzeros);
            plano.Nome = nome;
            plano.Tipo = tipo;
            long planoID = plano.Insert();
            if (planoID == 0)
                return null;
            return plano;
        }

        /// <summary>
        /// The code is the prefix plus Processo left-padded with zeros to nzeros characters; for
        /// example, prefix "21", nzeros 4 and Processo "37" give "210037". A longer Processo is
        /// kept whole by PadLeft.
        /// </summary>
        public static Plano InsertNProcesso(Sige3Database db, string prefix, int nzeros, string nome, PlanoTipos tipo,string Processo)
        {
            Plano plano = new Plano(db);
            plano.Codigo = prefix + Processo.PadLeft(nzeros, '0');
            plano.Nome = nome;
            plano.Tipo = tipo;
            long planoID = plano.Insert();
            if (planoID == 0)
                return null;
            return plano;
        }

        /// <summary>
        /// Gives a posto its own cash account, once. If any ConfigParam with the key "PlanoCaixa"
        /// already refers to the posto, nothing is done. Otherwise a Caixa account is created, with
        /// a code from PlanoList.GetCodigoByCodBase and a name built from the posto name. A
        /// ConfigParam under the same key then stores its PlanoID, as text, for that posto.
        /// </summary>
        public static void AcrescentaPlanoCaixa(Posto posto)
        {
            //++++ acrescenta Plano Caixa 
            string chave = "PlanoCaixa";
            ConfigParamList cleList = new ConfigParamList(Sige3AppBase.Database);
            cleList.SelectByChave(chave);
            for (int k = 0; k < cleList.Count; k++)
            {
                if (cleList[k].refPosto == posto.ID)
                    return;
            }
            Plano plano = new Plano(Sige3AppBase.Database);
            // The row is first created with InsertTemp, then filled and written with Update; the
            // PlanoID it gets is the value the ConfigParam stores below.
            plano.InsertTemp();
            plano.Tipo = PlanoTipos.Caixa;
            plano.Codigo = PlanoList.GetCodigoByCodBase(Sige3AppBase.Database,"11");
            plano.Nome = MioResources.Caixa_ + " " + posto.Nome;
            plano.deleted = Deleteds.NotDeleted;
            plano.Update();
            ConfigParam param = new ConfigParam(Sige3AppBase.Database);
            param.InsertTemp();
            param.Chave = chave;
            param.Posto = posto;
            param.Valor = plano.PlanoID.ToString();
            param.deleted = Deleteds.NotDeleted;
            param.Update("UPDATE_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Like Select, but it queries even for an ID of 0.
        /// </summary>
        public static Plano GetByID(Sige3Database db, long id)
        {
            Plano plano = new Plano(db);
            if (!plano.Select(id))
                return null;
            return plano;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new PlanoList(Database);
        }

        #region Nome a apresentar

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
        #endregion

        /// <summary>
        /// Posts the difference that makes the stored balance plus the posting equal -valor, since
        /// the stored balance is negated for users. For example, if GetSaldoAnterior returns -100,
        /// valAnt is 100. For valor 30 a movement of 70 is posted, and for valor 100 nothing is
        /// posted and true is returned.
        /// </summary>
        public bool AjustaSaldo(DateTime data, decimal valor)
        {
            decimal valAnt = -GetSaldoAnterior(data);
            if (valAnt - valor == 0)
                return true;
            Result res = AddCC(MioResources.AjusteSaldo, valAnt - valor, data);
            return res.Ok;
        }

        /// <summary>
        /// Gives this account the code codigoDestino and records the change as a SubstituicaoPlano.
        /// The record holds the old and new codes and names, with valor as both the total and the
        /// transferred amount. The steps are chained with &amp;&amp;, so once one returns false the
        /// later ones are skipped and false is returned.
        /// </summary>
        public bool SubstituirPor(string codigoDestino,string nomeDestino, decimal valor)
        {
            bool ret = true;
            DateTime data = new DateTime(2009, 12, 31, 23, 59, 59);
            decimal saldoAnt = GetSaldoAnterior(data);
            
            // This first Update saves the account as loaded, before its code changes.
            ret = ret && Update();

            SubstituicaoPlano subst = new SubstituicaoPlano(Sige3AppBase.Database);
            subst.DataSubstituicao = Sige3AppBase.Now;
            subst.PlanoDestino = null;
            subst.PlanoOrigem = null;
            subst.TotalOrigem = valor;

            subst.ValorTransferido = valor;

            // Read before Codigo is overwritten below, so the record keeps the old code.
            subst.CodigoOrigem = Codigo;
            subst.NomeOrigem = Nome;
            subst.CodigoDestino = codigoDestino;
            subst.NomeDestino = nomeDestino;
            Codigo = codigoDestino;
            Substituida = false;
            ret = ret && Update();
            ret = ret && subst.Insert() != 0;
            return ret;
        }

        /// <summary>
        /// Passes this account's ID, the other account's ID and the date to the provider's
        /// Plano_AlteraMovimentos.
        /// </summary>
        private void AlteraMovimentos(Plano contaSNC, DateTime dataAbertura)
        {
            Sige3AppBase.Database.PropertiesProvider.Plano_AlteraMovimentos(PlanoID, contaSNC.PlanoID, dataAbertura);
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated name, so each tag can be registered only once.
        /// </summary>
        static private void AddTag(string name, Func<Documento, string> function)
        {
            ContasBuilder.Add(name, function);
        }

        /// <summary>
        /// Replaces Nome with the given text and saves the row at once with UpdateRow.
        /// </summary>
        public void Ofuscar(string planoNome)
        {
            Nome = planoNome;
            UpdateRow();
        }

    }
}
