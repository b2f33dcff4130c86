/*
 * Defines the cost centre entity and three companion record types, each with a matching list class
 * built on generated table bases. Every entity follows one pattern: the constructor sets
 * not-deleted, the current time and zero USR and PC. CanUpdate and CanDelete reset Error and then
 * set it when a rule fails, NoError and ErrorMsg report the outcome, and GetByID selects one row
 * or returns null. Only CentroCusto has validation rules, requiring a description and a code. The
 * lists add ID lookups, untyped snapshots, and static factories that create a list on a database
 * and fill it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Business.CentroCustos
{
    /// <summary>
    /// Cost centre record; its DisplayName is the description, which the link classes in this
    /// namespace show as the cost centre name.
    /// </summary>
    public class CentroCusto : tblCentroCusto
    {
        /// <summary>
        /// Last validation outcome; CanUpdate resets it before checking, so an error from an
        /// earlier call does not linger.
        /// </summary>
        public Errors Error = Errors.none;

        /// <summary>
        /// Gives a new record its defaults: not deleted, timestamped now, USR and PC zero.
        /// </summary>
        public CentroCusto(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// Shallow copy: reference fields are shared with the original, and the copy keeps the same
        /// ID, so Equals treats both as equal.
        /// </summary>
        public CentroCusto Clone()
        {
            return (CentroCusto)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality rests on ID alone; other fields may differ, and a null argument gives false.
        /// </summary>
        public bool Equals(CentroCusto CentroCusto)
        {
            if (CentroCusto == null) return false;
            return CentroCusto.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Maps an error code to a resource string; none and any unlisted code give an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.CodigoNull: return QuabeLor.Strings.MioResources.É_necessário_preencher_o_código;
                case Errors.DescricaoNull: return QuabeLor.Strings.MioResources.É_necessário_preencher_a_descricao;
            }
            return "";
        }
        public override bool NoError { get { return this.Error == Errors.none; } }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Each check runs only while no earlier error is set, so the first failure wins.
            // Example: with both Descricao and Codigo empty, Error ends as DescricaoNull, not
            // CodigoNull.
            if (NoError && String.IsNullOrEmpty(Descricao)) Error = Errors.DescricaoNull;
            if (NoError && String.IsNullOrEmpty(Codigo)) Error = Errors.CodigoNull;

            return NoError;
        }

        /// <summary>
        /// No delete rule exists, so this always returns true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Returns null when Select finds no row, so callers must check before use.
        /// </summary>
        public static CentroCusto GetByID(Sige3Database db, long ID)
        {
            CentroCusto newInstance = new CentroCusto(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoList(this.Database);
        }

        /// <summary>
        /// Can be null or empty only for a record that CanUpdate would reject.
        /// </summary>
        public override String DisplayName
        {
            get
            {
                return Descricao;
            }
        }

        public enum Errors
        {
            none = 0,
            CodigoNull = 1,
            DescricaoNull = 2
        }
    }

    /// <summary>
    /// Cost centre document record with no validation rules: CanUpdate and CanDelete always
    /// succeed, and ErrorMsg always returns an empty string.
    /// </summary>
    public class CentroCustoDocumento : tblCentroCustoDocumentos
    {
        /// <summary>
        /// Can only hold none, since the enum has no other value.
        /// </summary>
        public Errors Error = Errors.none;
        public CentroCustoDocumento(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        public CentroCustoDocumento Clone()
        {
            return (CentroCustoDocumento)this.MemberwiseClone();
        }

        public bool Equals(CentroCustoDocumento CentroCustoDocumento)
        {
            if (CentroCustoDocumento == null) return false;
            return CentroCustoDocumento.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
            }
            return "";
        }
        public override bool NoError { get { return this.Error == Errors.none; } }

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

        public static CentroCustoDocumento GetByID(Sige3Database db, long ID)
        {
            CentroCustoDocumento newInstance = new CentroCustoDocumento(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoDocumentoList(this.Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";    
            }
        }

        public enum Errors
        {
            none = 0
        }
    }

    /// <summary>
    /// Typed list of CentroCustoDocumento with linear lookups by ID.
    /// </summary>
    public class CentroCustoDocumentoList : tblCentroCustoDocumentosList<CentroCustoDocumento>
    {
        public CentroCustoDocumentoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, holding the items in index order; later
        /// changes to this list do not reach an earlier snapshot.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<Object> result = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                result.Add(this[i]);
            }
            return result;
        }

        /// <summary>
        /// Factory the base list calls for its items, so they are CentroCustoDocumento instances
        /// carrying this class's rules.
        /// </summary>
        protected override CentroCustoDocumento CreateItem(Sige3Database database)
        {
            return new CentroCustoDocumento(database);
        }

        /// <summary>
        /// Shallow copy of the list object itself: its fields refer to the same objects as the
        /// original's.
        /// </summary>
        public CentroCustoDocumentoList Clone()
        {
            return (CentroCustoDocumentoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Matches by ID through IndexOfID, not by reference, so a separately loaded copy of a row
        /// counts as contained.
        /// </summary>
        public bool Contains(CentroCustoDocumento item) { return (this.IndexOf(item) != -1); }
        /// <summary>
        /// Linear scan that stops at the first match; -1 means absent. Example: IDs [5, 7, 7] and
        /// ID 7 give 1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;
            return result;
        }

        public int IndexOf(CentroCustoDocumento item)
        {
            if (item == null) return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// Creates a list on the given database and fills it with every row through the instance
        /// SelectAll.
        /// </summary>
        public static CentroCustoDocumentoList SelectAll(Sige3Database db)
        {
            CentroCustoDocumentoList list = new CentroCustoDocumentoList(db);

            list.SelectAll();
            return list;
        }

        public void SelectAll()
        {
            base.SelectAll();
        }
    }

    /// <summary>
    /// Typed list of cost centres with lookups by ID and by code, plus factories that load all
    /// rows, the rows for one posto, or rows picked by an update date.
    /// </summary>
    public class CentroCustoList : tblCentroCustoList<CentroCusto>
    {
        public CentroCustoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Same per-read snapshot as the other lists here.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<Object> result = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                result.Add(this[i]);
            }
            return result;
        }

        protected override CentroCusto CreateItem(Sige3Database database)
        {
            return new CentroCusto(database);
        }

        public CentroCustoList Clone()
        {
            return (CentroCustoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Membership by ID; a null item is never contained, because IndexOf returns -1 for null.
        /// </summary>
        public bool Contains(CentroCusto item) { return (this.IndexOf(item) != -1); }
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;
            return result;
        }

        public int IndexOf(CentroCusto item)
        {
            if (item == null) return -1;
            // Looks up the item's ID, so a different instance of the same row is still found.
            return this.IndexOfID(item.ID);
        }

        public static CentroCustoList SelectAll(Sige3Database db)
        {
            CentroCustoList list = new CentroCustoList(db);

            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Uses the application-wide database; a null posto returns the list without loading any
        /// rows, instead of failing on p.PostoID.
        /// </summary>
        public static CentroCustoList GetByPosto(Config.RedeSIGE.Postos.Posto p)
        {
            CentroCustoList list = new CentroCustoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (p == null) return list;
            list.SelectByPosto(p.PostoID);
            return list;
        }

        /// <summary>
        /// Same as SelectAll(db), but bound to the application-wide database.
        /// </summary>
        public static CentroCustoList GetAll()
        {
            CentroCustoList list = new CentroCustoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Filled by the base GetUpdates with the given date; the list stays bound to db.
        /// </summary>
        public static CentroCustoList SelectByUpdate(Sige3Database db, DateTime data)
        {
            CentroCustoList ls = new CentroCustoList(db);
            ls.GetUpdates(data);
            return ls;
        }

        /// <summary>
        /// Compares codes with ordinal, case-sensitive string equality and returns the first match
        /// or -1; a null argument matches a row whose Codigo is null.
        /// </summary>
        internal int IndexOfCodigo(string centrocusto)
        {
            for (int i = 0; i < this.Count; i++)
                if (this[i].Codigo == centrocusto)
                    return i;

            return -1;
        }

        /// <summary>
        /// Returns null on an empty list rather than throwing.
        /// </summary>
        public CentroCusto GetFirst()
        {
            if (this.Count > 0)
                return this[0];

            return null;
        }
    }


    /// <summary>
    /// Cost centre processing record with no validation rules, so saving and deleting are never
    /// refused.
    /// </summary>
    public class CentroCustoProcessamento : tblCentroCustoProcessamento
    {
        public Errors Error = Errors.none;
        public CentroCustoProcessamento(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        public CentroCustoProcessamento Clone()
        {
            return (CentroCustoProcessamento)this.MemberwiseClone();
        }

        public bool Equals(CentroCustoProcessamento CentroCustoProcessamento)
        {
            if (CentroCustoProcessamento == null) return false;
            return CentroCustoProcessamento.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
            }
            return "";
        }
        public override bool NoError { get { return this.Error == Errors.none; } }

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

        public static CentroCustoProcessamento GetByID(Sige3Database db, long ID)
        {
            CentroCustoProcessamento newInstance = new CentroCustoProcessamento(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoProcessamentoList(this.Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";
            }
        }

        public enum Errors
        {
            none = 0
        }
    }

    /// <summary>
    /// Processing document record following the same pattern, also without rules; Error can only be
    /// none.
    /// </summary>
    public class CentroCustoProcessamentoDocumento : tblCentroCustoProcessamentoDocumentos
    {
        public Errors Error = Errors.none;

        public CentroCustoProcessamentoDocumento(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        public CentroCustoProcessamentoDocumento Clone()
        {
            return (CentroCustoProcessamentoDocumento)this.MemberwiseClone();
        }

        public bool Equals(CentroCustoProcessamentoDocumento CentroCustoProcessamentoDocumento)
        {
            if (CentroCustoProcessamentoDocumento == null) return false;
            return CentroCustoProcessamentoDocumento.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
            }
            return "";
        }
        public override bool NoError { get { return this.Error == Errors.none; } }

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

        public static CentroCustoProcessamentoDocumento GetByID(Sige3Database db, long ID)
        {
            CentroCustoProcessamentoDocumento newInstance = new CentroCustoProcessamentoDocumento(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoProcessamentoDocumentoList(this.Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";
            }
        }

        public enum Errors
        {
            none = 0
        }
    }

    /// <summary>
    /// Typed list of processing documents, with the same lookups and factories as
    /// CentroCustoDocumentoList.
    /// </summary>
    public class CentroCustoProcessamentoDocumentoList : tblCentroCustoProcessamentoDocumentosList<CentroCustoProcessamentoDocumento>
    {
        public CentroCustoProcessamentoDocumentoList(Sige3Database db)
            : base(db)
        {
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<Object> result = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                result.Add(this[i]);
            }
            return result;
        }

        protected override CentroCustoProcessamentoDocumento CreateItem(Sige3Database database)
        {
            return new CentroCustoProcessamentoDocumento(database);
        }

        public CentroCustoProcessamentoDocumentoList Clone()
        {
            return (CentroCustoProcessamentoDocumentoList)this.MemberwiseClone();
        }

        public bool Contains(CentroCustoProcessamentoDocumento item) { return (this.IndexOf(item) != -1); }
        /// <summary>
        /// First-match scan; the loop condition ends it once result is set.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;
            return result;
        }

        public int IndexOf(CentroCustoProcessamentoDocumento item)
        {
            if (item == null) return -1;
            // A null item gives -1 before any ID is read.
            return this.IndexOfID(item.ID);
        }

        public static CentroCustoProcessamentoDocumentoList SelectAll(Sige3Database db)
        {
            CentroCustoProcessamentoDocumentoList list = new CentroCustoProcessamentoDocumentoList(db);

            list.SelectAll();
            return list;
        }

        public void SelectAll()
        {
            base.SelectAll();
        }
    }

    /// <summary>
    /// Typed list of processing records with the same lookups and factories as the other lists
    /// here.
    /// </summary>
    public class CentroCustoProcessamentoList : tblCentroCustoProcessamentoList<CentroCustoProcessamento>
    {
        public CentroCustoProcessamentoList(Sige3Database db)
            : base(db)
        {
        }
        /// <summary>
        /// Snapshot rebuilt on each read, as in the other lists.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<Object> result = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                result.Add(this[i]);
            }
            return result;
        }

        protected override CentroCustoProcessamento CreateItem(Sige3Database database)
        {
            return new CentroCustoProcessamento(database);
        }

        public CentroCustoProcessamentoList Clone()
        {
            return (CentroCustoProcessamentoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Membership by ID, so two objects with equal IDs count as the same row.
        /// </summary>
        public bool Contains(CentroCustoProcessamento item) { return (this.IndexOf(item) != -1); }
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;
            return result;
        }

        public int IndexOf(CentroCustoProcessamento item)
        {
            if (item == null) return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// Static factory: a new list on db, loaded with every row.
        /// </summary>
        public static CentroCustoProcessamentoList SelectAll(Sige3Database db)
        {
            CentroCustoProcessamentoList list = new CentroCustoProcessamentoList(db);

            list.SelectAll();
            return list;
        }

        public void SelectAll()
        {
            base.SelectAll();
        }
    }
}
