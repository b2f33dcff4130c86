/*
 * Wraps the stored record of extra data for one Posto, adding a lazily loaded Posto reference,
 * validation that accepts everything and a per-Posto lookup. GetByPosto asks PostoDadosExtraList
 * for the first stored row of a Posto, or builds a new record on the shared application database
 * when there is none, and sets refPosto to the requested id in both cases. InsertorUpdate then
 * saves it, choosing insert or update from whether ID is still 0. The Posto getter caches the
 * loaded object in _posto, and the refPosto override clears that cache so a changed key is
 * reloaded on the next read.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoDadosExtra : corPostoDadosExtra
    {
        /// <summary>
        /// Cache behind the Posto property; null means not yet loaded or cleared by a refPosto
        /// change.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        #region Constructors
        /// <summary>
        /// A fresh record is marked not deleted, stamped with the current time and given user and
        /// PC codes of 0 before any fields are filled.
        /// </summary>
        public PostoDadosExtra(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        #region Child Objects
        public Posto Posto
        {
            get { return GetPosto(); }
            set { SetPosto(value); }
        }
        /// <summary>
        /// Loads by refPosto only on the first read and keeps the result. If GetByID yields null
        /// nothing is cached, so every later read queries again.
        /// </summary>
        private Posto GetPosto()
        {
            if (_posto!=null)
                return _posto;
            else
            {
                _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetByID(Database, refPosto);
                return _posto;
            }                
        }
        /// <summary>
        /// Only the key is kept: null writes 0, otherwise the object's PostoID. The write goes
        /// through the refPosto setter, which drops the cache, so the next read reloads through
        /// GetByID instead of returning the object passed in.
        /// </summary>
        private void SetPosto(Posto value)
        {
            if (value==null)
                refPosto = 0;
            else
                refPosto = value.PostoID;
        }
        public override long refPosto {get{return base.refPosto;}
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }

        #endregion
        #region Custom Methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the cached Posto object with
        /// the original.
        /// </summary>
        public PostoDadosExtra Clone()
        {
            return (PostoDadosExtra) MemberwiseClone();
        }
        /// <summary>
        /// Identity is the record ID alone. Two records never saved both have ID 0 and therefore
        /// compare equal.
        /// </summary>
        public bool Equals(PostoDadosExtra obj)
        {
            if (obj == null)
                return false;
            else
                return (obj.ID == ID);
        }

        #endregion
        #region Errors
        public enum Errors
        {
            none,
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
            }
            return "";
        }

        public override bool NoError { get { return (Error == Errors.none); } }

        /// <summary>
        /// No rule is checked: Error is reset to none and the result is always true. CanDelete
        /// below behaves the same way.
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

        public override IDBEntityListBase GetListInstance()
        {
            return new PostoDadosExtraList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Example: for id 7 with no stored row, this returns a new record with ID 0 and refPosto
        /// 7, which InsertorUpdate will insert. With a stored row, that row comes back with
        /// refPosto set to 7 again, which also clears its cached Posto.
        /// </summary>
        internal static PostoDadosExtra GetByPosto(long id)
        {
            var res = PostoDadosExtraList.GetByPosto(id);
            if (res == null)
            {
                res = new PostoDadosExtra(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            }
            res.refPosto = id;
            return res;
        }
        internal void InsertorUpdate()
        {
            // ID 0 marks a record that has not been stored yet.
            if (ID == 0) Insert(); else Update();
        }
    }

    public class PostoDadosExtraList : corPostoDadosExtraList<PostoDadosExtra>
    {
        public PostoDadosExtraList(Sige3Database db) : base(db) { }

        protected override PostoDadosExtra CreateItem(Sige3Database database)
        {
            return new PostoDadosExtra(database);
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

        public PostoDadosExtraList Clone()
        {
            return (PostoDadosExtraList)MemberwiseClone();
        }

        #endregion

        #region Statics
        public bool Contains(PostoDadosExtra item)
        {
            return IndexOf(item) != -1;
        }
        public int IndexOfID(long ID)
    	{
        	int result = -1;
        	for (int i = 0; (i < Count) && (result == -1); i++)
            	if (this[i].ID == ID)
                	result = i;
        	return result;
    	}
    	public int IndexOf(PostoDadosExtra item)
    	{
        	if (item == null)
        	    return -1;
        	else
            	return IndexOfID(item.ID);
    	}
    	#endregion

        /// <summary>
        /// Returns only the first row when several exist for the Posto, and null when there are
        /// none; the caller turns null into a new record.
        /// </summary>
        internal static PostoDadosExtra GetByPosto(long id)
        {
            var res = new PostoDadosExtraList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            res.SelectRowByPosto(id);
            if (res.Count == 0) return null;
            return res[0];
        }
    }
}
