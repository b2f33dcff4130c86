using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeLor.Data
{
    /// <summary>
    /// Base of the table classes. A row is saved and read through the procedures
    /// &lt;Table&gt;_Insert, _Update, _Delete, _Select and _SelectIncludingDeleteds, where Table is
    /// the generated data class (the class right above this one). Insert takes the values of
    /// FillParametersInsert and gives back the new ID; Update takes the same values plus the ID.
    /// Reads fill the row through InitFromReader, column by column.
    /// </summary>
    [Serializable]
    public abstract class DBEntityBase<TDb> : IDBEntityBase, IDBRow where TDb : class, IDBBase
    {
        [NonSerialized]
        private TDb _database;

        protected string InsertSP;
        protected string UpdateSP;
        protected string DeleteSP;
        protected string LoadSP;
        protected string LoadIncludingDeletesSP;

        public DBEntityBase(TDb database)
        {
            _database = database;
            SpNames(DataTypeName(GetType()));
        }

        public TDb Database
        {
            get { return _database; }
        }

        public abstract long ID { get; set; }

        public abstract Deleteds deleted { get; set; }

        /// <summary>
        /// True while the row has not been saved (no ID yet).
        /// </summary>
        protected bool isNew
        {
            get { return ID == 0; }
        }

        #region Abstract Methods
        protected abstract void FillParametersInsert(List<object> Parameters);

        protected abstract void FillParametersUpdate(List<object> Parameters);

        protected abstract bool InitFromReader(IMioDataReader dr);

        protected abstract void FillProperties(List<string> propriedades);

        protected abstract void FillTypes(List<Type> tipos);
        #endregion

        #region Business checks
        public virtual bool CanUpdate()
        {
            return true;
        }

        public virtual bool CanDelete()
        {
            return true;
        }

        public virtual string ErrorMsg()
        {
            return "";
        }

        public virtual bool NoError
        {
            get { return true; }
        }

        public virtual string DisplayName
        {
            get { return ToString(); }
        }

        public virtual IDBEntityListBase GetListInstance()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Sets the procedure names from the data class name (e.g. tblEscaloes_Insert).
        /// </summary>
        protected virtual void SpNames(string TypeName)
        {
            InsertSP = TypeName + "_Insert";
            UpdateSP = TypeName + "_Update";
            DeleteSP = TypeName + "_Delete";
            LoadSP = TypeName + "_Select";
            LoadIncludingDeletesSP = TypeName + "_SelectIncludingDeleteds";
        }

        /// <summary>
        /// Loads the stored copy of the row before it is changed (for RegistarBiometria).
        /// </summary>
        protected virtual bool CarregarObjetoBD()
        {
            return true;
        }

        /// <summary>
        /// Passes a saved change on to the biometric terminals.
        /// </summary>
        protected virtual bool RegistarBiometria()
        {
            return true;
        }

        /// <summary>
        /// Forgets the related objects loaded from this row; called when the row is read again.
        /// </summary>
        protected virtual void ClearPointers()
        {
        }

        public virtual bool CalcularHash()
        {
            return false;
        }

        #region Save
        /// <summary>
        /// Checks CanUpdate, then inserts. The new ID, or 0 when the check or the insert failed.
        /// </summary>
        public virtual long Insert()
        {
            if (!CanUpdate())
                return 0;
            return InsertRow();
        }

        /// <summary>
        /// Inserts a placeholder row, marked deleted and without the business checks, to get its
        /// ID; the caller fills it in and sets it live with an update.
        /// </summary>
        public virtual long InsertTemp()
        {
            deleted = Deleteds.Deleted;
            return InsertRow();
        }

        /// <summary>
        /// Inserts without the business checks. The new ID (also set on the row), or 0.
        /// </summary>
        public virtual long InsertRow()
        {
            List<object> p = new List<object>();
            FillParametersInsert(p);
            object r = _database.ScalarSP(InsertSP, p.ToArray());
            if (r == null || r == DBNull.Value)
                return 0;
            long id = Convert.ToInt64(r);
            if (id <= 0)
                return 0;
            ID = id;
            RegistarBiometria();
            return id;
        }

        /// <summary>
        /// Checks CanUpdate, then updates.
        /// </summary>
        public virtual bool Update()
        {
            if (!CanUpdate())
                return false;
            return UpdateRow();
        }

        /// <summary>
        /// Updates without the business checks. True when the row was found and written.
        /// </summary>
        public virtual bool UpdateRow()
        {
            CarregarObjetoBD();
            List<object> p = new List<object>();
            FillParametersUpdate(p);
            if (!RowsChanged(_database.ScalarSP(UpdateSP, p.ToArray())))
                return false;
            RegistarBiometria();
            return true;
        }

        /// <summary>
        /// Inserts a new row, updates a saved one. The ID, or 0 when it failed.
        /// </summary>
        public virtual long UpdateOrInsert()
        {
            if (ID == 0)
                return Insert();
            return Update() ? ID : 0;
        }

        /// <summary>
        /// Checks CanDelete, then marks the row deleted.
        /// </summary>
        public virtual bool Delete()
        {
            if (!CanDelete())
                return false;
            return DeleteRow();
        }

        /// <summary>
        /// Marks the row deleted without the business checks. True when the row was found.
        /// </summary>
        public virtual bool DeleteRow()
        {
            CarregarObjetoBD();
            if (!RowsChanged(_database.ScalarSP(DeleteSP, new object[] { ID })))
                return false;
            deleted = Deleteds.Deleted;
            RegistarBiometria();
            return true;
        }

        private static bool RowsChanged(object r)
        {
            return r != null && r != DBNull.Value && Convert.ToInt64(r) > 0;
        }
        #endregion

        #region Load
        /// <summary>
        /// Reads the row with this ID unless it is deleted. False when there is none.
        /// </summary>
        public virtual bool Select(long id)
        {
            return Load(LoadSP, id);
        }

        /// <summary>
        /// Reads the row with this ID, deleted or not.
        /// </summary>
        public virtual bool SelectIncludingDeleteds(long id)
        {
            return Load(LoadIncludingDeletesSP, id);
        }

        private bool Load(string sp, long id)
        {
            bool found = false;
            _database.ReadSP(sp, new object[] { id }, dr => { found = InitFromReader(dr); return false; });
            if (found)
                ClearPointers();
            return found;
        }

        bool IDBRow.ReadRow(IMioDataReader dr)
        {
            return InitFromReader(dr);
        }

        IDBBase IDBRow.RowDatabase
        {
            get { return _database; }
        }
        #endregion

        /// <summary>
        /// True when obj is not the same kind of row or one of the saved columns (PC and USR
        /// aside) differs.
        /// </summary>
        public virtual bool UpdateNeeded(object obj)
        {
            if (obj == null || !GetType().IsInstanceOfType(obj))
                return true;
            List<string> props = new List<string>();
            FillProperties(props);
            foreach (string name in props)
            {
                if (name == "PC" || name == "USR")
                    continue;
                PropertyInfo p = DataHelper.Property(GetType(), name, true);
                if (p != null && p.GetIndexParameters().Length == 0 && !object.Equals(p.GetValue(this, null), p.GetValue(obj, null)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// One saved row of one table is equal to itself however often it is loaded (StatsRefeicoes
        /// matches the Produto each meal loads); unsaved rows only to themselves.
        /// </summary>
        public override bool Equals(object obj)
        {
            DBEntityBase<TDb> o = obj as DBEntityBase<TDb>;
            if (ReferenceEquals(this, o))
                return true;
            return o != null && ID != 0 && o.ID == ID && DataTypeName(GetType()) == DataTypeName(o.GetType());
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// A reference column value: 0 (no reference) is stored as NULL.
        /// </summary>
        protected object SetReference(long value)
        {
            return DataHelper.SetReference(value);
        }

        /// <summary>
        /// A date column value: dates the database cannot hold (before 1753) are stored as NULL.
        /// </summary>
        protected object GetValidDateTime(DateTime value)
        {
            return DataHelper.GetValidDateTime(value);
        }

        /// <summary>
        /// The generated data class of a row type: the last class before DBEntityBase/DBEBase.
        /// </summary>
        internal static string DataTypeName(Type t)
        {
            while (t.BaseType != null && !(t.BaseType.IsGenericType && t.BaseType.Namespace == "QuabeLor.Data"
                && (t.BaseType.GetGenericTypeDefinition() == typeof(DBEntityBase<>) || t.BaseType.GetGenericTypeDefinition() == typeof(DBEBase<>))))
                t = t.BaseType;
            return t.Name;
        }
    }
}
