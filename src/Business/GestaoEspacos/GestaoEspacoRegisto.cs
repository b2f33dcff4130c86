/*
 * An attendance record linking one schedule to one user. Both references are loaded on first read
 * and cached, and the caches are cleared when the matching ref ID is set. Registar creates a
 * record for a user and schedule only when none exists for that pair. Validation always passes,
 * and ErrorMsg always returns an empty string.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoRegisto : QuabeLor.Data.Sige3.tblGestaoEspacoRegisto
    {
        #region CONSTANTES

        #endregion CONSTANTES

        #region VARIABLES

        /// <summary>
        /// Caches for the lazily loaded schedule and user. A null field means not loaded yet, or
        /// not found.
        /// </summary>
        private GestaoEspacoHorario _GestaoEspacoHorario;
        private QuabeLor.Business.Utilizadores.Utilizador _Utilizador;
        
        public Errors Error;

        #endregion VARIABLES


        public enum Errors
        {
            none = 0,
            NomeNull = 1
        }

        #region Constructors

        /// <summary>
        /// New records start with deleted set to 0, UPD set to the current MioTime.Now, and USR and
        /// PC set to 0.
        /// </summary>
        public GestaoEspacoRegisto(QuabeLor.Data.Sige3.Sige3Database db)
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
        /// A failed Select leaves the cache null, so a missing schedule is queried again on the
        /// next read.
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
        /// Stores only the ID, with 0 for null. The override below then clears the cache, so the
        /// object passed in is not kept.
        /// </summary>
        private void SetGestaoEspacoHorario(GestaoEspacoHorario value)
        {
            if (value == null)
                refGestaoEspacoHorario = 0;
            else
                refGestaoEspacoHorario = value.ID;
        }
        /// <summary>
        /// Clearing the cache keeps the getter from returning the schedule of an earlier ID.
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

        /// <summary>
        /// Returns an empty string when the schedule cannot be loaded.
        /// </summary>
        public string HorarioNome
        {
            get
            {
                if (GestaoEspacoHorario == null) return "";
                return GestaoEspacoHorario.Nome;
            }
        }

        #region Reference - Utilizador

        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>
        /// Loads by refUtilizador and caches the result. A user that is not found stays null and is
        /// queried again on the next read.
        /// </summary>
        private QuabeLor.Business.Utilizadores.Utilizador GetUtilizador()
        {
            if (this._Utilizador != null)
                return this._Utilizador;
            this._Utilizador = new QuabeLor.Business.Utilizadores.Utilizador(this.Database);
            if (!this._Utilizador.Select(this.refUtilizador))
                this._Utilizador = null;

            return this._Utilizador;
        }

        private void SetUtilizador(QuabeLor.Business.Utilizadores.Utilizador value)
        {
            if (value == null)
                this.refUtilizador = 0;
            else
                this.refUtilizador = value.ID;
        }

        /// <summary>
        /// Resetting the cache here makes the next read of Utilizador load the user of the new ID.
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
                this._Utilizador = null;
            }
        }

        /// <summary>
        /// Returns "0" when no user can be loaded.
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

        #endregion References

        #region Functions

        /// <summary>
        /// A shallow copy: the cached schedule and user objects are shared with the original.
        /// </summary>
        public GestaoEspacoRegisto Clone()
        {
            return (GestaoEspacoRegisto)this.MemberwiseClone();
        }

        /// <summary>
        /// An overload, not an override of object.Equals(object). It compares by ID and returns
        /// false for null.
        /// </summary>
        public bool Equals(GestaoEspacoRegisto ge)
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
        /// Error is reset before the check, so both CanUpdate and CanDelete always return true.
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
            // Returns a list of attendance records.
            return new GestaoEspacoRegistoList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion IExtendableEntityBase

        /// <summary>
        /// Null arguments give DadosInvalidos. Any existing record for the same schedule and user
        /// gives JaRegistado, so at most one record is added per pair by this method. Any nonzero
        /// Insert result counts as success; zero gives ErroGravar.
        /// </summary>
        static public GestaoEspacosResuts Registar(Utilizador ut, GestaoEspacoHorario gh)
        {
            if (ut == null || gh ==null) return new GestaoEspacosResuts(GestaoEspacosResuts.Results.DadosInvalidos);

            GestaoEspacoRegistoList l = new GestaoEspacoRegistoList(Sige3AppBase.Database);
            l.SelectRowByGestaoHorarioUtilizador(gh.ID, ut.ID);
            if (l.Count > 0) return new GestaoEspacosResuts(GestaoEspacosResuts.Results.JaRegistado);

            GestaoEspacoRegisto ur = new GestaoEspacoRegisto(Sige3AppBase.Database);
            ur.refGestaoEspacoHorario = gh.ID;
            ur.refUtilizador = ut.ID;
            if (ur.Insert() != 0)
                return new GestaoEspacosResuts(GestaoEspacosResuts.Results.OK);
    
            return new GestaoEspacosResuts(GestaoEspacosResuts.Results.ErroGravar); 
        }
    }
}
