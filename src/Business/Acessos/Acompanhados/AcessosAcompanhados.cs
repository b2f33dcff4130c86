/*
 * Models a link between an accompanied user and an accompanying user, with a kinship and a
 * validity date. The related user and kinship rows are loaded on first read and cached, and each
 * cache is cleared whenever its reference id is set. CanUpdate runs its checks in a fixed order
 * and keeps only the first failure in Error, which NoError and ErrorMsg then read.
 * FiltroAcompanhante decides whether Nome, Imagem and DisplayName show the accompanied side or the
 * accompanying side.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Acessos.Acompanhados
{
    public class AcessosAcompanhados : tblAcessosAcompanhados
    {
        /// <summary>
        /// Cached related objects. Each is filled by its getter on first read and reset to null by
        /// the matching ref setter, so it never outlives a change of id.
        /// </summary>
        private Utilizadores.Utilizador _utilizadoracompanhado;
        private Utilizadores.Utilizador _utilizadoracompanhante;
        private Parentescos.Parentesco _Parentesco;

        /// <summary>
        /// In-memory flags with no database column in this class, read and written only through
        /// Seleccionado and FiltroAcompanhante.
        /// </summary>
        private bool _seleccionado;
        private bool _Filtro;

        /// <summary>
        /// Holds only the first failed check, because every later check in CanUpdate is skipped
        /// once NoError turns false. CanDelete resets it to none.
        /// </summary>
        public Errors Error; // Usado pelo CanUpdate()
        public enum Errors
        {
            none = 0,
            UtilizadorAcompanhadoNull = 1,
            UtilizadorAcompanhanteNull = 2,
            ParentescoNull = 3,
            ValidadeExpirada = 4,
        }

        /// <summary>
        /// A new record is not deleted, has zero USR and PC, and has both UPD and DataValidade set
        /// to the current application time.
        /// </summary>
        public AcessosAcompanhados(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = Sige3AppBase.Now;
            USR = 0;
            PC = 0;
            DataValidade = Sige3AppBase.Now;
        }

        #region UtilizadorAcompanhado

        public Utilizadores.Utilizador UtilizadorAcompanhado
        {
            get { return GetUtilizadorAcompanhado(); }
            set { SetUtilizadorAcompanhado(value); }
        }
        private void SetUtilizadorAcompanhado(Utilizadores.Utilizador value)
        {
            // A null user is stored as id 0, which CanUpdate treats as "not chosen".
            refUtilizadorAcompanhado = (value == null) ? 0 : value.UtilizadorID;
        }
        /// <summary>
        /// Loads the user on first read and caches it. The result of Select is not checked, so an
        /// object is cached and returned even when no row matches the id.
        /// </summary>
        private Utilizadores.Utilizador GetUtilizadorAcompanhado()
        {
            if (_utilizadoracompanhado != null)
                return _utilizadoracompanhado;
            _utilizadoracompanhado = new Utilizadores.Utilizador(Database);
            _utilizadoracompanhado.Select(refUtilizadorAcompanhado);
            return _utilizadoracompanhado;
        }
        /// <summary>
        /// Clearing the cache here means an assignment through the UtilizadorAcompanhado setter
        /// stores only the id. The next read reloads that user from the database instead of keeping
        /// the assigned instance.
        /// </summary>
        public override long refUtilizadorAcompanhado
        {
            get
            {
                return base.refUtilizadorAcompanhado;
            }
            set
            {
                base.refUtilizadorAcompanhado = value;
                _utilizadoracompanhado = null;
            }
        }

        public string UtilizadorAcompanhadoNome
        {
            get { return (UtilizadorAcompanhado == null) ? "" : UtilizadorAcompanhado.NomeCompleto; }
        }

        public string UtilizadorAcompanhadoCodigo
        {
            get { return (UtilizadorAcompanhado == null) ? "" : UtilizadorAcompanhado.Codigo; }
        }

        /// <summary>
        /// Falls back to the "fotoautocarrodefault" resource bitmap when there is no user object or
        /// the user has no image.
        /// </summary>
        public System.Drawing.Bitmap UtilizadorAcompanhadoImagem
        {
            get { 
                if(UtilizadorAcompanhado != null && UtilizadorAcompanhado.ImagemBmp != null)
                    return UtilizadorAcompanhado.ImagemBmp;
                return Resources.Resources.GetBitmap("fotoautocarrodefault");
            }
        }

        #endregion

        #region UtilizadorAcompanhante

        public Utilizadores.Utilizador UtilizadorAcompanhante
        {
            get { return GetUtilizadorAcompanhante(); }
            set { SetUtilizadorAcompanhante(value); }
        }
        private void SetUtilizadorAcompanhante(Utilizadores.Utilizador value)
        {
            refUtilizadorAcompanhante = (value == null) ? 0 : value.UtilizadorID;
        }
        /// <summary>
        /// Works like the accompanied-user getter. The Select result is ignored, and the object is
        /// cached after the first read.
        /// </summary>
        private Utilizadores.Utilizador GetUtilizadorAcompanhante()
        {
            if (_utilizadoracompanhante != null)
                return _utilizadoracompanhante;
            _utilizadoracompanhante = new Utilizadores.Utilizador(Database);
            _utilizadoracompanhante.Select(refUtilizadorAcompanhante);
            return _utilizadoracompanhante;
        }
        /// <summary>
        /// Resets the cache so the next read of UtilizadorAcompanhante loads the row for the new
        /// id.
        /// </summary>
        public override long refUtilizadorAcompanhante
        {
            get
            {
                return base.refUtilizadorAcompanhante;
            }
            set
            {
                base.refUtilizadorAcompanhante = value;
                _utilizadoracompanhante = null;
            }
        }

        public string UtilizadorAcompanhanteNome
        {
            get { return (UtilizadorAcompanhante == null) ? "" : UtilizadorAcompanhante.NomeCompleto; }
        }

        public string UtilizadorAcompanhanteBI
        {
            get { return (UtilizadorAcompanhante == null) ? "" : UtilizadorAcompanhante.BI; }
        }

        public string UtilizadorAcompanhanteCodigo
        {
            get { return (UtilizadorAcompanhante == null) ? "" : UtilizadorAcompanhante.Codigo; }
        }

        /// <summary>
        /// Uses the same default-bitmap fallback as the accompanied-user image.
        /// </summary>
        public System.Drawing.Bitmap UtilizadorAcompanhanteImagem
        {
            get
            {
                if (UtilizadorAcompanhante != null && UtilizadorAcompanhante.ImagemBmp != null)
                    return UtilizadorAcompanhante.ImagemBmp;
                return Resources.Resources.GetBitmap("fotoautocarrodefault");
            }
        }

        #endregion

                #region Parentesco

        public Parentescos.Parentesco Parentesco
        {
            get { return GetParentesco(); }
            set { SetParentesco(value); }
        }
        private void SetParentesco(Parentescos.Parentesco value)
        {
            refParentesco = (value == null) ? 0 : value.ID;
        }
        /// <summary>
        /// Loads the kinship on first read and caches it until refParentesco is set again.
        /// </summary>
        private Parentescos.Parentesco GetParentesco()
        {
            if (_Parentesco != null)
                return _Parentesco;
            _Parentesco = new Parentescos.Parentesco(Database);
            _Parentesco.Select(refParentesco);
            return _Parentesco;
        }
        /// <summary>
        /// Every id change, including one made through the Parentesco setter, drops the cached
        /// kinship.
        /// </summary>
        public override long refParentesco
        {
            get
            {
                return base.refParentesco;
            }
            set
            {
                base.refParentesco = value;
                _Parentesco = null;
            }
        }
        public string ParentescoNome
        {
            get { return (Parentesco == null) ? "" : Parentesco.Nome; }
        }

        #endregion

        #region Seleccionado

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        #endregion

        #region Filtro

        /// <summary>
        /// When true, Nome and Imagem describe the accompanied user. When false, they describe the
        /// accompanying user.
        /// </summary>
        public bool FiltroAcompanhante
        {
            get { return _Filtro; }
            set
            {
                _Filtro = value;
            }
        }

        #endregion

        public string Nome
        {
            get 
            {
                if (FiltroAcompanhante)
                    return UtilizadorAcompanhadoNome;
                else
                    return UtilizadorAcompanhanteNome;
            }
        }

        /// <summary>
        /// Follows the same switch as Nome, so the shown image changes as soon as
        /// FiltroAcompanhante changes.
        /// </summary>
        public System.Drawing.Bitmap Imagem
        {
            get 
            {
                if (FiltroAcompanhante)
                    return UtilizadorAcompanhadoImagem;
                else
                    return UtilizadorAcompanhanteImagem;
            }
        }

        #region Clone

        /// <summary>
        /// The shallow copy shares the cached user and kinship objects with the source until a ref
        /// setter on either copy clears its own cache.
        /// </summary>
        public AcessosAcompanhados Clone()
        {
            return (AcessosAcompanhados)base.MemberwiseClone();
        }

        #endregion

        #region Equals

        /// <summary>
        /// Compares by ID only, so two instances with the same ID are equal whatever their other
        /// fields hold.
        /// </summary>
        public bool Equals(AcessosAcompanhados obj)
        {
            return obj != null && obj.ID == ID;
        }

        #endregion

        #region IDBEntityBase Membros

        #region ErrorMsg

        /// <summary>
        /// Reports the error left by the last CanUpdate or CanDelete call.
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Returns an empty string for none and for any value not listed.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorAcompanhadoNull:
                    return MioResources.Tem_de_escolher_um_utilizador_a_acompanhar;
                case Errors.UtilizadorAcompanhanteNull:
                    return MioResources.Tem_de_escolher_um_utilizador_acompanhante;
                case Errors.ParentescoNull:
                    return MioResources.Tem_de_escolher_um_parentesco;
                case Errors.ValidadeExpirada:
                    return MioResources.ValidadeExperada_;
            }
            return "";
        }

        #endregion

        #region NoError

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        #endregion

        #region CanUpdate & CanDelete

        /// <summary>
        /// Resets Error and then checks, in order: the accompanied user, the accompanying user, the
        /// kinship and the validity date. For example, with both user ids at 0 the result is
        /// UtilizadorAcompanhadoNull, because the second check is skipped.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if(NoError && this.refUtilizadorAcompanhado == 0)
                Error = Errors.UtilizadorAcompanhadoNull;
            if(NoError && this.refUtilizadorAcompanhante == 0)
                Error = Errors.UtilizadorAcompanhanteNull;
            if (NoError && this.refParentesco == 0)
                Error = Errors.ParentescoNull;
            // Flags ValidadeExpirada when MioCompare.Dates(current time, DataValidade) returns -1.
            // This check runs only after all three references have passed.
            if (NoError && QuabeLor.MioCompare.Dates(Sige3AppBase.Now, DataValidade) == -1)
                Error = Errors.ValidadeExpirada;

            return NoError;
        }

        /// <summary>
        /// Always succeeds, and clears any error left by an earlier CanUpdate.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region GetListInstance

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessosAcompanhadosList(Database);
        }

        #endregion

        #region DisplayName

        /// <summary>
        /// Depends on Nome, so the displayed name changes with FiltroAcompanhante.
        /// </summary>
        public override string DisplayName
        {
            get { return Nome; }
        }

        #endregion

        #endregion
    }
}
