/*
 * Wraps a tblVendaBUS row and adds an Entregas list that is loaded on first use and then cached.
 * Error handling hooks into the base class through ErrorMsg, NoError, CanUpdate and CanDelete.
 * Errors has only the none member, so those checks always pass. VendaBUSList builds VendaBUS items
 * through CreateItem, finds them by ID with a linear scan, and passes user and redirect selections
 * to base query methods.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.VendasPendentes.Data;

namespace QuabeLor.Business.Pendentes.Vendas {
    public class VendaBUS : tblVendaBUS, ItblVendaBUS {
        public enum Errors { none = 0 }

        /// <summary>
        /// Cache behind Entregas, where null means not loaded yet. Nothing here resets it, so later
        /// changes in the database are not seen by this instance.
        /// </summary>
        VendaPendenteEntregaBUSList _entregas = null;
        public VendaBUS.Errors Error = Errors.none;

        /// <summary>
        /// A new instance starts as not deleted, stamped with the current MioTime, and with USR and
        /// PC at zero.
        /// </summary>
        public VendaBUS(Sige3Database db)
            : base(db) {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public VendaPendenteEntregaBUSList Entregas { get { return GetEntregas(); } }
        private VendaPendenteEntregaBUSList GetEntregas() {
            if (_entregas != null) return _entregas;
            _entregas = VendaPendenteEntregaBUSList.GetByVendaBUS(this);
            return _entregas;
        }

        public VendaBUS Clone() {
            // MemberwiseClone is a shallow copy, so the clone shares the cached _entregas list
            // with the original.
            return (VendaBUS)MemberwiseClone();
        }

        /// <summary>
        /// Equality compares only ID. A null argument gives false.
        /// </summary>
        public bool Equals(VendaBUS VendaBUS) {
            if (VendaBUS == null) return false;
            return VendaBUS.ID == this.ID;
        }

        #region Error_TreatMessages

        public override string ErrorMsg() {
            return this.ErrorMsg(Error);
        }

        public string ErrorMsg(VendaBUS.Errors error) {
            switch (error) {
                // Only the default branch exists, so every error value maps to an empty message.
                default: return "";
            }
        }

        public override bool NoError { get { return (Error == VendaBUS.Errors.none); } }

        #endregion

        public override bool CanUpdate() {
            // Error is reset before it is read, so this and CanDelete always return true.
            Error = VendaBUS.Errors.none;

            return this.NoError;
        }

        public override bool CanDelete() {
            Error = VendaBUS.Errors.none;
            return this.NoError;
        }

        public static VendaBUS GetByID(Sige3Database db, long ID) {
            VendaBUS u = new VendaBUS(db);
            // Gives null, not a half-filled object, when Select finds no row for ID.
            if (!u.Select(ID)) return null;
            return u;
        }
        public override IDBEntityListBase GetListInstance() {
            return new VendaBUSList(Database);
        }

        public override string DisplayName {
            get {
                return "";
            }
        }
    }


    public class VendaBUSList : tblVendaBUSList<VendaBUS> {
        public VendaBUSList(Sige3Database db)
            : base(db) { }

        #region CreateItem

        protected override VendaBUS CreateItem(Sige3Database database) {
            return new VendaBUS(database);
        }

        #endregion

        #region Selects

        /// <summary>
        /// Gets a list of VendaBUS as List<object>
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric() {
            List<object> list = new List<object>();
            // Copies references into a new List<object>. The items are shared, but adding or
            // removing in the copy leaves this list alone.
            for (int i = 0; i < this.Count; i++) list.Add(this[i]);
            return list;
        }

        public VendaBUSList Clone() {
            return (VendaBUSList)this.MemberwiseClone();
        }

        #endregion

        #region Contains & IndexOf

        public bool Contains(VendaBUS item) {
            return (IndexOf(item) != -1);
        }

        public int IndexOfID(long ID) {
            int index = -1;
            // Stops at the first match, so with duplicate IDs the lowest index wins. Returns -1
            // when nothing matches.
            for (int i = 0; i < this.Count && index == -1; i++) if (this[i].ID == ID) index = i;
            return index;
        }

        public int IndexOf(VendaBUS item) {
            // A null item gives -1, so Contains(null) is false.
            if (item == null) return -1;
            else return IndexOfID(item.ID);
        }

        #endregion

        public static VendaBUSList SelectAll(Sige3Database db) {
            VendaBUSList list = new VendaBUSList(db);
            list.SelectAll();
            return list;
        }

        internal void SelectByUtilizador(Utilizador ut) {
            // A null user leaves the list as it was rather than clearing it.
            if (ut == null)
                return;
            base.SelectRowByUtilizador(ut.ID);
        }

        internal void SelectByUtilizadorRedirect(long utid,long zonaid,DateTime di, DateTime df) {
            base.SelectByRedirect(utid, zonaid, di, df);
        }
    }
}
