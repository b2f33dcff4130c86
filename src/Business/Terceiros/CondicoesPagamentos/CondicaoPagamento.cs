/*
 * Business entity for a payment condition with a code, a name and a day count. The constructor
 * sets those fields to empty or zero defaults. CanUpdate checks them one by one, stops at the
 * first failure, and runs a database query for code uniqueness. CanDelete refuses while any
 * Terceiro still refers to this condition, using the Terceiros list, which is loaded once and
 * cached, as Documentos is. ErrorMsg turns the stored Errors value into a resource string.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using System.Windows.Forms;

namespace QuabeLor.Business.Terceiros.CondicoesPagamentos
{
    public class CondicaoPagamento : QuabeLor.Data.Sige3.tblCondicaoPagamento, QuabeLor.Business.ItblCondicaoPagamento
    {
        #region PUBLIC - SUPPORTED PROPERTIES
        /// <summary>
        /// Lazily loaded caches behind Terceiros and Documentos. Nothing here clears them, so they
        /// reflect the rows present when first accessed.
        /// </summary>
        private TerceiroList _terceiros;
        private QuabeLor.Business.Documentos.DocumentoList _documentos;
        #endregion

        #region CONSTRUCTORS
        public CondicaoPagamento(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;

            // Empty strings rather than null let CanUpdate read Codigo.Length and Nome.Length on a
            // new object.
            Codigo = "";
            Nome = "";
            Dias = 0;
        }
        #endregion

        #region PUBLIC - INSTANCE PROPERTIES
        public TerceiroList Terceiros
        {
            get
            {
                return this.GetTerceiros();
            }
        }
        /// <summary>
        /// Loads the terceiros of this condition once through SelectByCondicaoPagamento and returns
        /// that same list on later calls.
        /// </summary>
        private TerceiroList GetTerceiros()
        {
            if (this._terceiros != null)
                return this._terceiros;

            this._terceiros = new TerceiroList(this.Database);
            this._terceiros.SelectByCondicaoPagamento(this);
            return this._terceiros;
        }

        public QuabeLor.Business.Documentos.DocumentoList Documentos
        {
            get
            {
                return this.GetDocumentos();
            }
        }
        private QuabeLor.Business.Documentos.DocumentoList GetDocumentos()
        {
            if (this._documentos != null)
                return this._documentos;

            this._documentos = new QuabeLor.Business.Documentos.DocumentoList(this.Database);
            this._documentos.SelectByCondicaoPagamento(this);
            return this._documentos;
        }
        #endregion

        #region CLONE
        public CondicaoPagamento Clone()
        {
            // Shallow copy: the clone shares the cached Terceiros and Documentos lists with this
            // object.
            return (CondicaoPagamento)this.MemberwiseClone();
        }
        #endregion

        #region EQUALS
        /// <summary>
        /// Equality by CondicaoPagamentoID only; a null argument gives false.
        /// </summary>
        public bool Equals(CondicaoPagamento condicaoPagamento)
        {
            if (condicaoPagamento == null)
                return false;
            return condicaoPagamento.CondicaoPagamentoID == this.CondicaoPagamentoID;
        }
        #endregion

        #region BASIC CONTROLS
        #region VALIDATION
        public enum Errors
        {
            none = 0,
            CodigoNull = 1,
            NomeNull = 2,
            DiasNegativos = 3,
            CodigoNotUnico = 4,
            TerceirosNotNull = 5
        }
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                // Each error maps to a resource string; none, or any value not listed, yields an
                // empty string.
                case CondicaoPagamento.Errors.CodigoNotUnico:
                    return QuabeLor.Strings.MioResources.JaExisteCondicaoPagamentoCodigo;
                case CondicaoPagamento.Errors.CodigoNull:
                    return QuabeLor.Strings.MioResources.OCodigoNaoPodeSerVazio;
                case CondicaoPagamento.Errors.NomeNull:
                    return QuabeLor.Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case CondicaoPagamento.Errors.DiasNegativos:
                    return QuabeLor.Strings.MioResources.Os_dias_nao_podem_ser_negativos;
                case CondicaoPagamento.Errors.TerceirosNotNull:
                    return QuabeLor.Strings.MioResources.TemTerceirosAberto;
            }
            return "";
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Every check is guarded by NoError, so only the first failure is recorded. For
            // example, an empty Codigo with Dias -1 leaves Error as CodigoNull. The uniqueness
            // query runs last, and only when the field checks pass.
            if (this.NoError && this.Codigo.Length == 0)
                Error = Errors.CodigoNull;
            if (this.NoError && this.Nome.Length == 0)
                Error = Errors.NomeNull;
            if (this.NoError && this.Dias < 0)
                Error = Errors.DiasNegativos;
            if (this.NoError && !this.CodigoUnico())
                Error = Errors.CodigoNotUnico;
            return this.NoError;
        }

        #region UNICO
        public bool CodigoUnico()
        {
            CondicaoPagamentoList cps = new CondicaoPagamentoList(this.Database);
            cps.SelectByCodigo(Codigo);
            // Unique when no row has this code, or when the first row returned is this record
            // itself. Only the first row is compared.
            return cps.Count == 0 || cps[0].CondicaoPagamentoID == this.CondicaoPagamentoID;
        }
        #endregion

        public override bool CanDelete()
        {
            Error = Errors.none;
            // Reads the cached Terceiros list, loading it on first use.
            if (this.NoError && this.Terceiros.Count > 0)
                Error = Errors.TerceirosNotNull;
            return this.NoError;
        }
        #endregion

        #region INSTANCE METHODS
        /// <summary>
        /// Read-write alias for CondicaoPagamentoID.
        /// </summary>
        public long ID
        {
            get
            {
                return CondicaoPagamentoID;
            }
            set
            {
                CondicaoPagamentoID = value;
            }
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CondicaoPagamentoList(this.Database);
        }

        #region PROPERTIES=

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
