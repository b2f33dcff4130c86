/*
 * Wraps a UtilizadorClasseRestricao record, which pairs a UtilizadorClasse with a CentroCusto
 * through refUtilizadorClasse and refCentroCusto. Each linked object loads lazily from its ref,
 * and overriding each ref's setter drops the matching cache so the next read reloads it. The *Nome
 * properties give the linked object's name or an empty string. There is no validation: CanUpdate
 * and CanDelete always pass.
 */
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.CentroCustos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
namespace QuabeLor.Business.Utilizadores
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Entity instance for tblUtilizadorClasseRestricao.
    /// </summary>
    public  class UtilizadorClasseRestricao  : tblUtilizadorClasseRestricao
    {
        /// <summary>
        /// Cache for UtilizadorClasse; the refUtilizadorClasse setter clears it.
        /// </summary>
        UtilizadorClasse _utilizadorClasse;
        
        /// <summary>
        /// Create a new instance of UtilizadorClasseRestricao.
        /// </summary>
        public UtilizadorClasseRestricao(Sige3Database db): base(db)
        {
            // A new record starts not deleted, stamped with the current time and with user and PC
            // set to 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        
        /// <summary>
        /// Cache for CentroCusto; the refCentroCusto setter clears it.
        /// </summary>
        CentroCusto _CentroCusto;
        public UtilizadorClasse UtilizadorClasse
        {
            get
            {
                return GetUtilizadorClasse();
            }
            set
            {
                SetUtilizadorClasse(value);
            }
        }
        //----------------------------------------------------------------------
        private UtilizadorClasse GetUtilizadorClasse()
        {
            if (_utilizadorClasse != null) return _utilizadorClasse;
            _utilizadorClasse = new UtilizadorClasse(Database);
            // A failed Select leaves the cache null, so a missing class is looked up again on
            // every read.
            if (!_utilizadorClasse.Select(refUtilizadorClasse)) _utilizadorClasse = null;
            return _utilizadorClasse;
        }
        //----------------------------------------------------------------------
        private void SetUtilizadorClasse(UtilizadorClasse value)
        {
            // Only the ref is stored, using value.ID. A null value sets it to 0, and the next read
            // reloads from the database.
            if (value == null) refUtilizadorClasse = 0;
            else refUtilizadorClasse = value.ID;
        }
        //----------------------------------------------------------------------
        public override long refUtilizadorClasse
        {
            get
            {
                return base.refUtilizadorClasse;
            }
            set
            {
                base.refUtilizadorClasse = value;
                // Dropping the cache keeps UtilizadorClasse in line with the new ref.
                _utilizadorClasse = null;
            }
        }
        //----------------------------------------------------------------------
        public string UtilizadorClasseNome
        {
            get
            {
                // Gives an empty string when the class cannot be loaded.
                if (this.UtilizadorClasse == null) return "";
                return this.UtilizadorClasse.Nome;
            }
        }
        //----------------------------------------------------------------------
        public QuabeLor.Business.CentroCustos.CentroCusto CentroCusto
        {
            get
            {
                return GetCentroCusto();
            }
            set
            {
                SetCentroCusto(value);
            }
        }
        //----------------------------------------------------------------------
        private QuabeLor.Business.CentroCustos.CentroCusto GetCentroCusto()
        {
            if (_CentroCusto != null) return _CentroCusto;
            _CentroCusto = new QuabeLor.Business.CentroCustos.CentroCusto(Database);
            // A failed Select leaves the cache null, so the lookup is repeated on the next read.
            if (!_CentroCusto.Select(refCentroCusto)) _CentroCusto = null;
            return _CentroCusto;
        }
        //----------------------------------------------------------------------
        private void SetCentroCusto(QuabeLor.Business.CentroCustos.CentroCusto value)
        {
            // A null value clears the ref to 0; otherwise the ref takes the centre's ID.
            if (value == null) refCentroCusto = 0;
            else refCentroCusto = value.ID;
        }
        //----------------------------------------------------------------------
        public override long refCentroCusto
        {
            get
            {
                return base.refCentroCusto;
            }
            set
            {
                base.refCentroCusto = value;
                // Dropping the cache makes CentroCusto reload for the new ref.
                _CentroCusto = null;
            }
        }
        //----------------------------------------------------------------------
        public string CentroCustoNome
        {
            get
            {
                // Shows the centre's Descricao, or an empty string when the centre cannot be
                // loaded.
                if (CentroCusto == null) return "";
                return CentroCusto.Descricao;
            }
        }
        //----------------------------------------------------------------------
        public UtilizadorClasseRestricao Clone()
        {
            // This is a shallow copy, so the clone shares both cached linked objects.
            return (UtilizadorClasseRestricao)this.MemberwiseClone();
        }
		
        public bool Equals(UtilizadorClasseRestricao CentroCustoClasse)
        {
            if (CentroCustoClasse == null) return false;
            // Records are compared by ID only; a null argument gives false.
            return CentroCustoClasse.ID == this.ID;
        }
        //----------------------------------------------------------------------
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        //----------------------------------------------------------------------
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            // No error has a message, so every value gives an empty string.
            return "";
        }
        //----------------------------------------------------------------------
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }
        //----------------------------------------------------------------------
        public Errors Error;
        public override bool CanUpdate()
        {
            // There is no update rule; Error is only reset, so NoError holds.
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public override bool CanDelete()
        {
            // There is no delete rule either.
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public static UtilizadorClasseRestricao GetByID(Sige3Database db, long ID)
        {
            UtilizadorClasseRestricao item = new UtilizadorClasseRestricao(db);
            // Returns null when no row has that ID.
            if (!item.Select(ID)) return null;
            return item;
        }
        //----------------------------------------------------------------------
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorClasseRestricaoList(Database);
        }
		public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        //------------------------------------------
        public enum Errors
        {
            none,
        }
    }
}
