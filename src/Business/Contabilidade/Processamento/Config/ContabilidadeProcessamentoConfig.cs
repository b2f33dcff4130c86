/*
 * Typed list and entity for the processing configuration table, built on generated base classes.
 * The list matches items by ID with a linear search. SelectForcedOne makes sure a row exists by
 * inserting a default one when the table is empty. The entity fills defaults in its constructor
 * and exposes the debit and credit account codes for documents that don't balance as numbers. It
 * never reports a validation error, so CanUpdate and CanDelete always succeed.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    public class ContabProcConfigList : tblContabilidadeProcessamentoConfigList<Business.Contabilidade.Processamento.Config.ContabProcConfigDB>
    {
        public ContabProcConfigList(Sige3Database db) : base(db) { }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        /// <summary>
        /// Builds a new List&lt;object&gt; on every call. Changing it does not change this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < Count; i++) ret.Add(this[i]);
            return ret;
        }

        /// <summary>
        /// Factory the base list uses for each row it loads, so loaded items are of this subclass.
        /// </summary>
        protected override Business.Contabilidade.Processamento.Config.ContabProcConfigDB CreateItem(Sige3Database database) { return new Business.Contabilidade.Processamento.Config.ContabProcConfigDB(database); }

        /// <summary>
        /// MemberwiseClone is shallow: reference-typed fields are shared with the original.
        /// </summary>
        public new ContabProcConfigList Clone()
        {
            return (ContabProcConfigList)this.MemberwiseClone();
        }

        public bool Contains(Business.Contabilidade.Processamento.Config.ContabProcConfigDB item)
        {
            return !(IndexOf(item) == -1);
        }

        /// <summary>
        /// Returns the position of the first item with this ID, or -1. The loop stops as soon as
        /// ret is set.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ID == ID) ret = i;
            return ret;
        }
        public int IndexOf(Business.Contabilidade.Processamento.Config.ContabProcConfigDB item)
        {
            // Matching is by ID, so a different instance with the same ID counts as found by
            // Contains.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        /// <summary>
        /// Returns the first row in the order SelectAll loads them, and any further rows are
        /// ignored. On an empty table it inserts a row with the constructor's defaults and returns
        /// that new row.
        /// </summary>
        public static Business.Contabilidade.Processamento.Config.ContabProcConfigDB SelectForcedOne(Sige3Database db)
        {
            ContabProcConfigList ret = new ContabProcConfigList(db);
            ret.SelectAll();
            if (ret.Count > 0) return ret[0];
            Business.Contabilidade.Processamento.Config.ContabProcConfigDB item = new Business.Contabilidade.Processamento.Config.ContabProcConfigDB(db);
            item.Insert();
            return item;
        }
    }

    public class ContabProcConfigDB : tblContabilidadeProcessamentoConfig
    {
        public enum Errors
        {
            none,
        }

        public ContabProcConfigDB.Errors Error;

        /// <summary>
        /// Defaults: empty account codes, type 0, manual entries excluded, user and PC 0, and a
        /// timestamp of the current time.
        /// </summary>
        public ContabProcConfigDB(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
            NaoQuadradosContaCre = "";
            NaoQuadradosContaDeb = "";
            NaoQuadradosTipo = 0;
            LancManuaisActive = false;
        }

        /// <summary>
        /// The codes are stored as text. The getter parses them with MioConv.ToLong, and the setter
        /// writes the decimal string, so 4711 is stored as "4711".
        /// </summary>
        public long NaoQuadradosContaCredAsLong { get { return QuabeLor.MioConv.ToLong(NaoQuadradosContaCre); } set { NaoQuadradosContaCre = value.ToString(); } }
        public virtual long NaoQuadradosContaDebAsLong { get { return QuabeLor.MioConv.ToLong(NaoQuadradosContaDeb); } set { NaoQuadradosContaDeb = value.ToString(); } }

        public new ContabProcConfigDB Clone()
        {
            return (ContabProcConfigDB)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality is by ID only; no other field is compared.
        /// </summary>
        public bool Equals(ContabProcConfigDB obj)
        {
            if (obj == null) return false;
            return (obj.ID == ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Errors has only none, so this always returns an empty string.
        /// </summary>
        public string ErrorMsg(ContabProcConfigDB.Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Resets Error and always allows the update.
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

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ContabProcConfigList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
