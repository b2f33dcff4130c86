/*
 * Business record that links a user (refUtilizador) to an entity (refEntidade), built on the
 * generated table class. Each reference has a lazily loaded object: its getter selects the row
 * once and caches it, and the overridden ref setters clear that cache so the next read reloads.
 * The object setters only write the reference ID, and the cache refills on the following get.
 * CanUpdate requires a user reference, CanDelete always passes, and ErrorMsg turns the last Error
 * into resource text.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Attributes;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Entidades;


namespace QuabeLor.Business.Utilizadores.Entidades
{
    public class UtilizadorEntidade : tblUtilizadorEntidade
    {
        /// <summary>
        /// New records start not deleted, stamped with the current time, and with zero USR and PC.
        /// The refUtilizador assignment goes through the override below, so it also clears the user
        /// cache.
        /// </summary>
        public UtilizadorEntidade(Sige3Database db)
            :base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
            refUtilizador = 0;
        }

        public string UtilizadorNome
        {
            get 
            { 
                // Gives an empty string rather than null when no user row is found.
                return Utilizador!=null ? Utilizador.NomeCompleto : "";
            }
        }

        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>
        /// A null user is stored as reference 0. Writing through refUtilizador also drops the
        /// cached object.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        { 
            if (value==null)
                refUtilizador=0;
            else
                refUtilizador=value.UtilizadorID;
        }

        private Utilizador _utilizador =null;

        /// <summary>
        /// Returns the cached user when there is one. Otherwise it builds a new instance and loads
        /// it by refUtilizador. A failed load is not cached, so each later read runs the query
        /// again.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if(_utilizador!=null)
                return _utilizador;
            _utilizador = new Utilizador(base.Database);
            // When Select returns false, the empty instance is discarded so that Utilizador reads
            // as null instead of a blank user.
            if(! _utilizador.Select(refUtilizador))
                _utilizador=null;

            return _utilizador;
        }

        /// <summary>
        /// Any write to the user ID invalidates _utilizador, so the cached object can never belong
        /// to a different row than the ID.
        /// </summary>
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }


        public string EntidadeNome
        {
            get 
            {
                return Entidade != null ? Entidade.Nome : "";
            }
        }

        public Entidade Entidade
        {
            get { return GetEntidade(); }
            set { SetEntidade(value); }
        }

        private void SetEntidade(Entidade value)
        { 
            if (value==null)
                refEntidade=0;
            else
                refEntidade=value.ID;
        }

        private Entidade _Entidade =null;

        /// <summary>
        /// Same lazy pattern as GetUtilizador: it loads by refEntidade, caches only a successful
        /// Select, and yields null otherwise.
        /// </summary>
        private Entidade GetEntidade()
        {
            if(_Entidade!=null)
                return _Entidade;
            _Entidade = new Entidade(base.Database);
            if(! _Entidade.Select(refEntidade))
                _Entidade=null;

            return _Entidade;
        }

        /// <summary>
        /// Clears _Entidade on every ID change, mirroring refUtilizador.
        /// </summary>
        public override long refEntidade
        {
            get
            {
                return base.refEntidade;
            }
            set
            {
                base.refEntidade = value;
                _Entidade = null;
            }
        }



        #region IClone Members

        /// <summary>
        /// Shallow copy: the clone shares the cached Utilizador and Entidade objects and the
        /// Database reference with the original.
        /// </summary>
        public UtilizadorEntidade Clone()
        {
            return (UtilizadorEntidade)this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Equality uses only ID, so every other field is ignored.
        /// </summary>
        public bool Equals(UtilizadorEntidade rec)
        {
            if (rec == null)
                return false;
            else
                return rec.ID == ID;
        }

        #region Errors
        public enum Errors
        {
            none = 0,
            UtilizadorNull = 1,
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
                case Errors.UtilizadorNull: return MioResources.Tem_de_indicar_utilizador + ".";
                default:
                    break;
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error==Errors.none; }
        }
        #endregion

        /// <summary>
        /// Error is reset first so an earlier failure doesn't persist. Only the user reference is
        /// validated here; a zero refEntidade still passes.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && (refUtilizador == 0))
                Error = Errors.UtilizadorNull;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new UtilizadorEntidadeList(base.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
