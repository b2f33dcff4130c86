/*
 * Represents the stored link between a Posto and a Sala, exposing both as read-only, lazily loaded
 * objects plus their names for display. CanUpdate requires both keys to be non-zero before saving,
 * and reports a missing Posto before a missing Sala. GetByID loads a single link, returning null
 * when none is found. PostoSalaList adds lookups by ID and static helpers that load every link, or
 * the links of one Posto, from the shared application database.
 */
using System.Data;
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;

using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoSala : corPostoSala
    {
        /// <summary>
        /// Posto cache, filled on the first read of Posto.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _Posto;
        #region Constructors
        public PostoSala(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        #region Child Objects
        /// <summary>
        /// Sala cache, filled on the first read of Sala.
        /// </summary>
        private QuabeLor.Business.Salas.Sala _sala;
        public QuabeLor.Business.Salas.Sala Sala
        {
            get { return GetSala(); }
        }
        /// <summary>
        /// Queries by refSala once and keeps the result. A null result is not cached, so an unknown
        /// key is looked up on every read.
        /// </summary>
        private QuabeLor.Business.Salas.Sala GetSala()
        {
            if (_sala != null)
                return _sala;
            else
            {
                _sala = QuabeLor.Business.Salas.Sala.GetByID(Database, refSala);
                return _sala;
            }
        }
        /// <summary>
        /// Triggers the Sala load if needed, and returns an empty string when refSala does not
        /// resolve.
        /// </summary>
        public string SalaNome
        {
            get
            {
                if (Sala == null) return "";
                else return Sala.Nome;
            }
        }
        public Posto Posto
        {
            get { return GetPosto(); }
        }
        /// <summary>
        /// Same caching as GetSala, keyed on refPosto.
        /// </summary>
        private Posto GetPosto()
        {
            if (_Posto != null)
                return _Posto;
            else
            {
                _Posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetByID(Database, refPosto);
                return _Posto;
            }
        }
        /// <summary>
        /// Returns an empty string when the Posto cannot be loaded, so callers can display it
        /// without a null check.
        /// </summary>
        public string PostoNome
        {
            get
            {
                if (this.Posto == null) return "";
                return this.Posto.Nome;
            }
        }
        #endregion
        #region Custom Methods
        /// <summary>
        /// Shallow copy; the clone shares any cached Sala and Posto objects.
        /// </summary>
        public PostoSala Clone()
        {
            return (PostoSala)MemberwiseClone();
        }
        #endregion
        #region Errors
        public enum Errors
        {
            none,
            PostoNull,
            SalasNull,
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
                case Errors.PostoNull:
                    return MioResources.Tem_de_escolher_um_posto;
                case Errors.SalasNull:
                    return MioResources.Tem_de_escolher_uma_sala;
            }
            return "";
        }

        public override bool NoError { get { return (Error == Errors.none); } }

        /// <summary>
        /// Runs the checks in order, and only the first failure is kept: with both keys 0, Error
        /// becomes PostoNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if ((NoError) && (refPosto == 0)) Error = Errors.PostoNull;
            if ((NoError) && (refSala == 0)) Error = Errors.SalasNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new PostoSalaList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns a loaded record, or null when Select reports that no row was found for id.
        /// </summary>
        public static PostoSala GetByID(Sige3Database db, long id)
        {
            PostoSala res = new PostoSala(db);
            if (res.Select(id)) return res;
            return null;
        }
    }
    public class PostoSalaList : corPostoSalaList<PostoSala>
    {
        public PostoSalaList(Sige3Database db) : base(db) { }

        protected override PostoSala CreateItem(Sige3Database database)
        {
            return new PostoSala(database);
        }

        #region Data Access
        #endregion


        #region Public Methods
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int i = 0; i < Count; i++)
                res.Add(this[i]);
            return res;
        }

        public PostoSalaList Clone()
        {
            return (PostoSalaList)MemberwiseClone();
        }

        #endregion

        #region Statics
        public bool Contains(PostoSala item)
        {
            return IndexOf(item) != -1;
        }
        /// <summary>
        /// Linear scan that stops at the first record with this ID; returns -1 when there is none.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; (i < Count) && (result == -1); i++)
                if (this[i].ID == ID)
                    result = i;
            return result;
        }
        public int IndexOf(PostoSala item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }
        #endregion

        /// <summary>
        /// Loads every link through the base SelectAll on the shared application database.
        /// </summary>
        public static PostoSalaList GetAll()
        {
            var res = new PostoSalaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            res.SelectAll();
            return res;
        }

        /// <summary>
        /// A null Posto yields an empty list without a query; otherwise only rows for posto.ID are
        /// selected.
        /// </summary>
        public static PostoSalaList GetByPosto(Posto posto)
        {
            var res = new PostoSalaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (posto == null)
                return res;
            res.SelectRowByPosto(posto.ID);
            return res;
        }

    }
}
