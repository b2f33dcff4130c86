/*
 * Holds MBMovimentoHeader rows loaded through the tblMBMovimentoHeaderList base and adds lookups
 * by processing reference, file identifier and last received date. Items are matched by ID rather
 * than by object identity. The static helpers build a fresh list on the given database, run one
 * select and return either the list or its first row.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    #region List
    public class MBMovimentoHeaderList : tblMBMovimentoHeaderList<MBMovimentoHeader>
    {
        public MBMovimentoHeaderList(Sige3Database db) : base(db) { }

        /// <summary>
        /// The base list calls this to create each loaded row, so every header shares the list's
        /// database.
        /// </summary>
        protected override MBMovimentoHeader CreateItem(Sige3Database database) { return new MBMovimentoHeader(database); }

        /// <summary>
        /// A new List&lt;object&gt; holding the same item references is built on each read.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> result = new List<object>();

            for (int i = 0; i < this.Count; i++) result.Add(this[i]);

            return result;
        }

        /// <summary>
        /// MemberwiseClone copies this list's fields shallowly, so reference fields point to the
        /// same objects.
        /// </summary>
        public MBMovimentoHeaderList Clone() { return (MBMovimentoHeaderList)this.MemberwiseClone(); }

        /// <summary>
        /// Matches by ID, so another instance with the same ID counts as present.
        /// </summary>
        public bool Contains(MBMovimentoHeader item) { return !(this.IndexOf(item) == -1); }

        public void SelectByMBProcessamento(long ID)
        {
            SelectByrefMBProcessamento(ID);
        }

        public void SelectLastReceived(DateTime data)
        {
            base.SelectLastReceived(data);
        }

        public int IndexOf(MBMovimentoHeader item)
        {
            // A null item gives -1 instead of throwing.
            if (item == null) return -1; else return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;
            // The loop stops at the first hit, so duplicates give the lowest index: IDs [5, 7, 7]
            // and ID 7 give 1.
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        public static MBMovimentoHeaderList SelectAll(Sige3Database db)
        {
            MBMovimentoHeaderList result = new MBMovimentoHeaderList(db);
            result.SelectAll();
            return result;
        }

        public static MBMovimentoHeader SelectByProcessamento(Sige3Database db, long ID)
        {
            MBMovimentoHeaderList result = new MBMovimentoHeaderList(db);
            result.SelectByrefMBProcessamento(ID);

            // With several headers for one processing reference, only the first in load order is
            // returned; with none, null.
            if (result.Count == 0) return null; else return result[0];
        }

        internal bool VerificaDestino(long ID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Only the first header with this processing reference decides; a later matching
                // header is never checked.
                if (this[i].refMBProcessamento == ID)
                {
                    if (this[i].IDInstituicaoDestino == MioApplication.SIGE.Params.Multibanco.IdentificacaoInstituicaoOrigem)
                        return true;

                    return false;
                }
            }

            // No header with that processing reference counts as a failed check.
            return false;
        }

        internal int IndexOfProcessamento(long ID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refMBProcessamento == ID)
                    return i;
            }

            return -1;
        }

        internal void SelectByIDFicheiro(string ficheiro)
        {
            SelectRowByIDFicheiro(ficheiro);
        }
    }
    #endregion
}
