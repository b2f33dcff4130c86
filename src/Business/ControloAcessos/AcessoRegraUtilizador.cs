/*
 * Assigns an access rule to one user, with an optional validity period, a product link and an
 * order value, and checks the assignment before it is saved or deleted. The rule and the user are
 * loaded on first use and stay cached until their reference fields change. CanUpdate runs its
 * checks in turn and keeps only the first failure in Error. CanDelete refuses when a document line
 * refers to the assignment, and AddCancelPagamento marks the assignment linked from a document
 * line as deleted. CarregarObjetoBD stores a database copy that RegistarBiometria then passes,
 * with this object, to the terminal transfer log.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo("deleted", "refAcessoRegra", "refUtilizador", "UtilizaValidade", "ValidadeInicio", "ValidadeFim", "ValidadeFimActiva")]
    public class AcessoRegraUtilizador : tblAcessoRegraUtilizador
    {
        public enum Errors
        {
            none,
            RegraNull,
            UtilizadorNull,
            RegraExiste,
            ProdutoNull,
            DataInicioMaiorDataFim,
            DataExpirada,
            ExisteVenda
        }

        /// <summary>
        /// Caches for Regra and Utilizador. The setter of each reference field clears its cache, so
        /// the next read reloads it.
        /// </summary>
        private AcessoRegra _regra;
        private Utilizador _utilizador;
        public Errors Error;
        /// <summary>
        /// Database copy filled by CarregarObjetoBD. Since GetByID here always returns an object,
        /// the field is set whenever that load does not throw.
        /// </summary>
        AcessoRegraUtilizador acessoRegraUtilizadorDB; 

        /// <summary>
        /// Starts both validity dates at the current local time and both references at 0, so
        /// CanUpdate reports RegraNull until refAcessoRegra is set.
        /// </summary>
        public AcessoRegraUtilizador(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = DateTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.ValidadeInicio = DateTime.Now;
            this.ValidadeFim = DateTime.Now;
            this.refAcessoRegra = 0;
            this.refUtilizador = 0;
        }

        public override string DisplayName
        {
            get
            {
                if (this.Utilizador == null)
                    return MioResources.Regra_de_acesso;
                else
                    return MioResources.Regra_de_acesso_de_ + " " + this.Utilizador.DisplayName;
            }
        }

        /// <summary>
        /// Casts the stored integer to ParqueProdutoTipos without checking it, so a value with no
        /// named member passes through as a plain number; tipoprodutoAsInt exposes the raw value.
        /// </summary>
        public ParqueProdutoTipos tipoproduto
        {
            get
            {
                return (ParqueProdutoTipos)base.tipoproduto;
            }
            set
            {
                base.tipoproduto = (int)value;
            }
        }

        public int tipoprodutoAsInt
        {
            get
            {
                return base.tipoproduto;
            }
            set
            {
                base.tipoproduto = value;
            }
        }

        public AcessoRegra Regra
        {
            get { return GetRegra(); }
            set { SetRegra(value); }
        }

        /// <summary>
        /// Loads the rule by refAcessoRegra only when nothing is cached. A null result leaves the
        /// cache empty and is looked up again on the next read.
        /// </summary>
        public AcessoRegra GetRegra()
        {
            if (this._regra == null)
                this._regra = AcessoRegra.GetByID(this.Database, this.refAcessoRegra);
            return this._regra;
        }
        /// <summary>
        /// Stores the rule's ID, or 0 for null; the refAcessoRegra setter then drops the cached
        /// rule.
        /// </summary>
        public void SetRegra(AcessoRegra value)
        {
            if (value == null)
                this.refAcessoRegra = 0;
            else
                this.refAcessoRegra = value.AcessoRegraID;
        }

        public override long refAcessoRegra
        {
            get { return base.refAcessoRegra; }
            set
            {
                base.refAcessoRegra = value;
                this._regra = null;
            }
        }

        /// <summary>
        /// Empty string when no rule resolves, otherwise the rule's Nome.
        /// </summary>
        public string RegraNome
        {
            get
            {
                if (this.Regra == null)
                    return "";
                else
                    return this.Regra.Nome;
            }
        }

        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>
        /// Same lazy loading as GetRegra, keyed by refUtilizador.
        /// </summary>
        public Utilizador GetUtilizador()
        {
            if (this._utilizador == null)
                this._utilizador = Utilizador.GetByID(this.Database, this.refUtilizador);
            return this._utilizador;
        }
        public void SetUtilizador(Utilizador value)
        {
            if (value == null)
                this.refUtilizador = 0;
            else
                this.refUtilizador = value.UtilizadorID;
        }

        public override long refUtilizador
        {
            get { return base.refUtilizador; }
            set
            {
                base.refUtilizador = value;
                this._utilizador = null;
            }
        }

        /// <summary>
        /// Clamps negative values: setting -3 stores 0, while 0 and above are kept as given.
        /// </summary>
        public override int Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                if (value < 0)
                    base.Ordem = 0;
                else
                    base.Ordem = value;
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached rule, the cached user and the database copy
        /// with this object.
        /// </summary>
        public AcessoRegraUtilizador Clone()
        {
            return (AcessoRegraUtilizador)this.MemberwiseClone();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoRegraUtilizadorList(this.Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Maps an error code to its resource text; none and any other code give an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.RegraNull:
                    return MioResources.Tem_de_escolher_uma_regra;
                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_escolher_um_utilizador;
                case Errors.RegraExiste:
                    return MioResources.Esta_regra_ja_existe;
                case Errors.DataInicioMaiorDataFim:
                    return MioResources.A_data_de_inicio_nao_pode_ser_superior_a_data_de_fim;
                case Errors.ProdutoNull:
                    return MioResources.Selecione_um_produto;
                case Errors.DataExpirada:
                    return MioResources.A_data_da_regra_ja_expirou_;
                case Errors.ExisteVenda:
                    return MioResources.So_possivel_por_extorno;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Each check runs only while NoError holds, so the first failure stays in Error. The order
        /// is: the user resolves, refAcessoRegra is non-zero, then, only when UtilizaValidade and
        /// ValidadeFimActiva are both set, the start against the end and the end against
        /// Sige3AppBase.Now, and last the duplicate test.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (this.NoError && this.Utilizador == null)
                this.Error = Errors.UtilizadorNull;
            if (this.NoError && this.refAcessoRegra == 0)
                this.Error = Errors.RegraNull;
            
            if (this.NoError && this.UtilizaValidade && this.ValidadeFimActiva && MioCompare.Dates(this.ValidadeInicio, this.ValidadeFim) == -1)
                this.Error = Errors.DataInicioMaiorDataFim;
            if (this.NoError && this.UtilizaValidade && this.ValidadeFimActiva && MioCompare.Dates(Sige3AppBase.Now, this.ValidadeFim) == -1)
                this.Error = Errors.DataExpirada;

            // VerificaRegra reads this.Utilizador, which the first check has already required to
            // be non-null.
            if (this.NoError)
                if (!VerificaRegra())
                    this.Error = Errors.RegraExiste;

            return this.NoError;
        }

        /// <summary>
        /// Returns false when another AcessoDias assignment exists for the same rule and product
        /// with the same start and end dates. Such a match blocks when its DiasTotal is 0, or when
        /// the days left before its end are not more than its unused days. For example, 3 days to
        /// the end with 10 total and 5 used means 3 &lt;= 5, so it is blocked.
        /// </summary>
        private bool VerificaRegra()
        {
            // Builds the assignment list from this.Utilizador. An item is compared only when it
            // has the same rule, product and calendar dates and type AcessoDias, and the item with
            // this ID is skipped so an edited record does not match itself.
            AcessoRegraUtilizadorList l = new AcessoRegraUtilizadorList(this.Utilizador);
            foreach(var item in l)
            {
                if(item.ID != this.ID && item.refAcessoRegra == this.refAcessoRegra && item.refProduto == this.refProduto && item.tipoproduto == ParqueProdutoTipos.AcessoDias && item.ValidadeInicio.Date == this.ValidadeInicio.Date && item.ValidadeFim.Date == this.ValidadeFim.Date)
                {
                    if (item.DiasTotal == 0)
                        return false;

                    // TotalDays keeps fractions and turns negative once the end has passed. An end
                    // 2 days ago gives -2, which is at or below any non-negative count of unused
                    // days, so such a match blocks.
                    var days = (item.ValidadeFim - Sige3AppBase.Now).TotalDays;
                    if (days <= (item.DiasTotal - item.DiasUsados))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Resets Error and refuses deletion with ExisteVenda when a document line refers to this
        /// assignment.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;

            if (this.NoError && ExisteVenda())
                this.Error = Errors.ExisteVenda;

            return this.NoError;
        }

        /// <summary>
        /// An assignment with no product (refProduto 0) skips the lookup. Otherwise any document
        /// line returned by SelectByAcessoRegraUtilizador counts as a sale.
        /// </summary>
        private bool ExisteVenda()
        {
            if (this.refProduto == 0)
                return false;
            DocumentoLinha l = DocumentoLinhaList.SelectByAcessoRegraUtilizador(Sige3AppBase.Database, this);
            if (l == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The Select result is ignored, so an instance comes back even when no row matches.
        /// AcessoRegraTime.GetByID, by contrast, returns null in that case.
        /// </summary>
        public static AcessoRegraUtilizador GetByID(Sige3Database db, long ID)
        {
            AcessoRegraUtilizador o = new AcessoRegraUtilizador(db);
            o.Select(ID);
            return o;
        }

        /// <summary>
        /// A line without an assignment reference needs nothing and returns true, and a reference
        /// with no matching row returns false. Otherwise the assignment is marked Deleteds.Deleted
        /// and saved through Update, whose result is returned.
        /// </summary>
        internal static bool AddCancelPagamento(DocumentoLinha line)
        { 
            if (line.refAcessoRegraUtilizador == 0)
                return true;

            //pesquisar regrautilizador
            AcessoRegraUtilizador aru = new AcessoRegraUtilizador(Sige3AppBase.Database);
            if (!aru.Select(line.refAcessoRegraUtilizador))
                return false;
            aru.deleted = Deleteds.Deleted;
            return aru.Update();
        }

        /// <summary>
        /// Loads the stored copy through Sige3AppBase.Database; an exception is logged and gives
        /// false.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                this.acessoRegraUtilizadorDB = AcessoRegraUtilizador.GetByID(Sige3AppBase.Database, this.ID);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("AcessoRegraUtilizador | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Hands the stored copy and this object to LogCreateOrUpdate. It relies on
        /// CarregarObjetoBD having run first; otherwise the copy is null. Exceptions are logged and
        /// give false.
        /// </summary>
        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoRegraUtilizador>(this.acessoRegraUtilizadorDB, this);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("AcessoRegraUtilizador | RegistarBiometria | " + ex.Message);
                return false;
            }
        }

    }
}
