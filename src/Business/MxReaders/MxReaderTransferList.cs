/*
 * Collection of reader transfer rows, with helpers that record the outcome of sending one user,
 * group or user-and-type to a reader. Each Set method scans from the start and sets Transferido on
 * the first matching row, 1 for sent and 2 for failed. It then saves that row at once with Update
 * and stops.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.MxReaders
{
    public class MxReaderTransferList : tblMxReaderTransferList<MxReaderTransfer>
    {
        public MxReaderTransferList(Sige3Database db)
            : base(db)
        {
        }

        public MxReaderTransferList Clone()
        {
            // Shallow memberwise copy with no further step; the items are shared with the source.
            return (MxReaderTransferList)this.MemberwiseClone();
        }


        public bool Contains(MxReaderTransfer item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Matches by ID through IndexOfID, not by reference; null gives -1, so Contains(null) is
        /// false.
        /// </summary>
        public int IndexOf(MxReaderTransfer item)
        {
            if (item == null)
                return -1;

            return base.IndexOfID(item.ID);
        }


        #region Static Procedures

        public static MxReaderTransferList SelectAll(Sige3Database db)
        {
            MxReaderTransferList list = new MxReaderTransferList(db);
            list.SelectAll();

            return list;
        }
        #endregion
        protected override MxReaderTransfer CreateItem(Sige3Database database)
        {
            return new MxReaderTransfer(database);
        }

        #region atualizar estado de transferidos
        public void SetTransferidoUser(long p)
        {
            // Only the first row for user p is marked: with two pending rows for the same user,
            // the second stays unmarked. No match leaves everything unchanged and saves nothing.
            for (int i = 0; i < Count; i++) { 
                if (this[i].refUtilizador == p) {
                    this[i].Transferido = 1;
                    this[i].Update();
                    return;
                }
            }

        }

        public void SetErroUser(long p)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refUtilizador == p)
                {
                    this[i].Transferido = 2;
                    this[i].Update();
                    return;
                }
            }
        }

        public void SetTransferidoGrupo(long p)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refGrupo == p)
                {
                    this[i].Transferido = 1;
                    this[i].Update();
                    return;
                }
        }

        public void SetErroGrupo(long p)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refGrupo == p)
                {
                    this[i].Transferido = 2;
                    this[i].Update();
                    return;
                }
        }

        /// <summary>
        /// Both the user and the raw Tipo must match, so rows of other types for the same user are
        /// left alone.
        /// </summary>
        public void SetTransferidoByTipo(long userid, int tipo)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refUtilizador == userid && this[i].TipoAsInt == tipo)
                {
                    this[i].Transferido = 1;
                    this[i].Update();
                    return;
                }
        }

        public void SetErroByTipo(long userid, int tipo)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refUtilizador == userid && this[i].TipoAsInt == tipo)
                {
                    this[i].Transferido = 2;
                    this[i].Update();
                    return;
                }
        }


        #endregion
    
    }
}
