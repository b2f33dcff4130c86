/*
 * A payment row linking a schedule, a user, a product and a document line. Each linked object is
 * loaded from the database on first read and cached in a private field. The ref overrides for the
 * schedule and the user clear their caches when the ID changes, so the next read reloads. A row
 * counts as paid only through refDocumentolinha. The validation hooks always pass, and ErrorMsg
 * always returns an empty string.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoPagamento : QuabeLor.Data.Sige3.tblGestaoEspacoPagamento
    {
        #region CONSTANTES

        #endregion CONSTANTES

        #region VARIABLES

        /// <summary>
        /// Caches for the lazily loaded references. A null field means the object is not loaded
        /// yet, or that the last lookup found nothing.
        /// </summary>
        private GestaoEspacoHorario _GestaoEspacoHorario;
        private QuabeLor.Business.Utilizadores.Utilizador _Utilizador;
        private Produto _produto;
        private DocumentoLinha _DocumentoLinha;
        GestaoEspacoRegisto _Registo;
        /// <summary>
        /// Reset by CanUpdate and CanDelete, and read by NoError and ErrorMsg().
        /// </summary>
        public Errors Error;

        #endregion VARIABLES


        public enum Errors
        {
            none = 0,
            NomeNull = 1
        }

        #region Constructors

        /// <summary>
        /// New rows start with deleted set to 0, UPD set to MioTime.Now at the moment of
        /// construction, and USR and PC set to 0.
        /// </summary>
        public GestaoEspacoPagamento(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            this.deleted = 0; 
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }


        #endregion Constructors

        #region Copy Data

   
        #endregion Copy Data

        #region References

        public GestaoEspacoHorario GestaoEspacoHorario
        {
            get { return GetGestaoEspacoHorario(); }
            set { SetGestaoEspacoHorario(value); }
        }
        /// <summary>
        /// When Select returns false the cache is set back to null. A missing row is therefore
        /// queried again on every read rather than remembered.
        /// </summary>
        private GestaoEspacoHorario GetGestaoEspacoHorario()
        {
            if (this._GestaoEspacoHorario != null)
                return this._GestaoEspacoHorario;

            this._GestaoEspacoHorario = new GestaoEspacoHorario(this.Database);
            if (!this._GestaoEspacoHorario.Select(refGestaoEspacoHorario))
                this._GestaoEspacoHorario = null;

            return this._GestaoEspacoHorario;
        }
        /// <summary>
        /// Stores only the ID, with 0 for null. The ref setter then clears the cache, so the next
        /// read loads a fresh copy from the database instead of reusing the object passed in.
        /// </summary>
        private void SetGestaoEspacoHorario(GestaoEspacoHorario value)
        {
            if (value == null)
                refGestaoEspacoHorario = 0;
            else
                refGestaoEspacoHorario = value.ID;
        }
        /// <summary>
        /// Clearing the cache here stops the getter from returning the schedule of a previous ID
        /// after the reference changes.
        /// </summary>
        public override long refGestaoEspacoHorario
        {
            get
            {
                return base.refGestaoEspacoHorario;
            }
            set
            {
                base.refGestaoEspacoHorario = value;
                _GestaoEspacoHorario = null;
            }
        }

        #region Reference - Utilizador

        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>
        /// Same pattern as the schedule: cache hit, or Select by refutilizador, with null kept when
        /// no user row is found.
        /// </summary>
        private QuabeLor.Business.Utilizadores.Utilizador GetUtilizador()
        {
            if (this._Utilizador != null)
                return this._Utilizador;
            this._Utilizador = new QuabeLor.Business.Utilizadores.Utilizador(this.Database);
            if (!this._Utilizador.Select(this.refutilizador))
                this._Utilizador = null;

            return this._Utilizador;
        }

        private void SetUtilizador(QuabeLor.Business.Utilizadores.Utilizador value)
        {
            if (value == null)
                this.refutilizador = 0;
            else
                this.refutilizador = value.ID;
        }

        public override long refutilizador
        {
            get
            {
                return base.refutilizador;
            }
            set
            {
                base.refutilizador = value;
                this._Utilizador = null;
            }
        }

        /// <summary>
        /// Returns "0" when no user can be loaded, so callers always get a string.
        /// </summary>
        public string UtilizadorProcesso
        {
            get
            {
                if (Utilizador == null) return "0";
                return Utilizador.Processo.ToString();
            }
        }

        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null) return "";
                return Utilizador.Nome;
            }
        }
        #endregion Reference - utilizador
       
        /// <summary>
        /// Loads through Sige3AppBase.Database rather than this.Database. No override of refProduto
        /// is shown here, so a cached product stays in place after refProduto changes; a null
        /// lookup result is tried again on the next read.
        /// </summary>
        public Produto Produto
        {
            get
            {
                if (_produto != null)
                    return _produto;

                _produto = Produto.GetByID(Sige3AppBase.Database, refProduto);

                return _produto;

            }
        }

        /// <summary>
        /// Same caching as Produto, keyed by refDocumentolinha and loaded through
        /// Sige3AppBase.Database.
        /// </summary>
        public DocumentoLinha DocumentoLinha
        {
            get
            {
                if (_DocumentoLinha != null)
                    return _DocumentoLinha;

                _DocumentoLinha = QuabeLor.Business.Documentos.DocumentoLinha.GetByID(Sige3AppBase.Database, refDocumentolinha);

                return _DocumentoLinha;

            }
        }

        /// <summary>
        /// Any nonzero document-line ID counts as paid. The line itself is not loaded or checked.
        /// </summary>
        public bool IsPago
        {
            get { return (refDocumentolinha != 0); }
        }

        public bool IsRegistado
        {
            get { return (Registo != null); }
        }

        /// <summary>
        /// The record is found by this payment's schedule and user IDs through
        /// GestaoEspacoRegistoList.GetRegisto. A null result is not cached, so each read queries
        /// again until a record exists.
        /// </summary>
        public GestaoEspacoRegisto Registo
        {
            get
            {
                if (_Registo != null)
                    return _Registo;
                _Registo = GestaoEspacoRegistoList.GetRegisto(this);
                return _Registo;
            }
        }
        #endregion References

        #region Functions

        /// <summary>
        /// A shallow copy: the clone shares the cached schedule, user, product, document line and
        /// record objects.
        /// </summary>
        public GestaoEspacoPagamento Clone()
        {
            return (GestaoEspacoPagamento)this.MemberwiseClone();
        }

        /// <summary>
        /// This is an overload taking a payment, not an override of object.Equals(object), so code
        /// that calls the object version does not use this ID comparison.
        /// </summary>
        public bool Equals(GestaoEspacoPagamento ge)
        {
            if (ge == null) return false;
            return (ge.ID == this.ID);
        }

        #endregion Functions

        #region Error

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Every value of Errors, none included, yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    break;
                default:
                    break;
            }
            return "";
        }

        public override bool NoError
        {
            get { return (this.Error == Errors.none); }
        }

        /// <summary>
        /// Error is reset to none before the check, so both CanUpdate and CanDelete always return
        /// true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region IExtendableEntityBase

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            // Returns a list of payments.
            return new GestaoEspacoPagamentoList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion IExtendableEntityBase
       
    }
}
