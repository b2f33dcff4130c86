/*
 * Holds ListagemZ rows for one query and supplies the per-point-of-sale rules that ListagemZ uses
 * for validation and numbering. Each static check loads every report of the record's point of sale
 * through SelectByPosto and scans them in the order returned. The last row is treated as the one
 * with the highest number. Item lookups compare ListagemZID only.
 */
using System;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.ListagensZ
{
    public class ListagemZList : tblListagemZList<ListagemZ>
    {
        public ListagemZList(Sige3Database db) : base(db)
        {

        }

        protected override ListagemZ CreateItem(Sige3Database database)
        {
            return new ListagemZ(database);
        }

        public ListagemZList Clone()
        {
            return (ListagemZList)base.MemberwiseClone();
        }

        public bool Contains(ListagemZ item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Clears first, so a null point of sale leaves the list empty instead of keeping earlier
        /// rows.
        /// </summary>
        public void SelectByPosto(Posto posto)
        {
            Clear();

            if (posto == null)
                return;

            this.SelectRowByPosto(posto.PostoID);

        }

        public void SelectByOperador(Operador operador)
        {
            Clear();

            if (operador == null)
                return;

            this.SelectRowByOperador(operador.OperadorID);

        }

        /// <summary>
        /// Linear scan that stops at the first match, giving -1 when the id is absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ListagemZID == ID)
                    ret = i;

            return ret;
        }

        public int IndexOf(ListagemZ item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ListagemZID);
        }

        /// <summary>
        /// Example: stored numbers 1, 2, 3 give 4, and a point of sale with no reports gives 1.
        /// </summary>
        public static int GetNextNum(Sige3Database database, Posto posto)
        {

            ListagemZList list = new ListagemZList(database);
            list.SelectByPosto(posto);
            if (list.Count == 0)
                return 1;
            else
                return list[list.Count - 1].Num + 1;
        }

        /// <summary>
        /// Returns -1 for a null record.
        /// </summary>
        internal static int GetNextNum(ListagemZ lz)
        {
            if (lz == null)
                return -1;
            else
                return GetNextNum(lz.Database, lz.Posto);
        }

        /// <summary>
        /// True when no other report of the same point of sale has a number greater than or equal to
        /// rec's. For a report already stored, its own row is not counted.
        /// </summary>
        public static bool IsLast(ListagemZ rec)
        {
            if (rec == null)
                return false;

            ListagemZList list = new ListagemZList(rec.Database);
            list.SelectByPosto(rec.Posto);
            if (list.Count == 0)
                return true;

            // Example with stored numbers 1, 2, 3: the stored report 3 is last, and report 2 is
            // not because row 3 is found. An unsaved record numbered 3 is not last either, since
            // stored row 3 has a different id.
            int ind = -1;
            for (int i = 0; i < list.Count && ind == -1; i++)
                if (list[i].Num >= rec.Num && list[i].ListagemZID != rec.ListagemZID)
                    ind = i;

            return (ind == -1);
        }

        /// <summary>
        /// Valid when no row has rec's number, or when the first row with that number is rec
        /// itself. Example with stored 1, 2, 3: an unsaved record numbered 2 fails, and the stored
        /// report 2 passes.
        /// </summary>
        public static bool NumValid(ListagemZ rec)
        {
            if (rec == null)
                return false;

            ListagemZList list = new ListagemZList(rec.Database);
            list.SelectByPosto(rec.Posto);
            if (list.Count == 0)
                return true;

            int ind = -1;
            for (int i = 0; i < list.Count && ind == -1; i++)
                if (list[i].Num == rec.Num)
                    ind = i;

            return (ind == -1 || list[ind].ListagemZID == rec.ListagemZID);
        }

        /// <summary>
        /// Finds rec's position among the stored numbers and compares its date, using
        /// MioCompare.Dates, with the rows on either side. A missing neighbour (-1) skips that
        /// comparison.
        /// </summary>
        public static bool DataValida(ListagemZ rec)
        {
            if (rec == null)
                return false;

            ListagemZList list = new ListagemZList(rec.Database);
            list.SelectByPosto(rec.Posto);
            if (list.Count == 0)
                return true;

            int ind = -1;
            for (int i = 0; i < list.Count && ind == -1; i++)
                if (list[i].Num >= rec.Num)
                    ind = i;

            // rec's number is above every stored number, so only the last report's date is
            // compared.
            if (ind == -1)
                return MioCompare.Dates(list[list.Count - 1].Data, rec.Data) >= 0;
            else
            {
                int antes, depois;
                // rec is already stored at ind, so its neighbours are ind - 1 and ind + 1.
                // Example: numbers 1, 2, 3 with rec 2 give ind 1, antes 0 and depois 2.
                if (list[ind].Num == rec.Num)
                {
                    if (ind == 0)
                        antes = -1;
                    else
                        antes = ind - 1;

                    if (ind == list.Count - 1)
                        depois = -1;
                    else
                        depois = ind + 1;
                }
                else
                {
                    // rec's number lies below the row at ind, so that row is taken as the
                    // following neighbour.
                    if (ind == 0)
                        antes = -1;
                    else
                        antes = ind - 1;

                    if (ind == list.Count - 1)
                        depois = -1;
                    else
                        depois = ind;
                }

                return (antes == -1 || MioCompare.Dates(list[antes].Data, rec.Data) >= 0)
                    && (depois == -1 || MioCompare.Dates(list[depois].Data, rec.Data) <= 0);
            }
        }

        public static ListagemZList SelectByPosto(Sige3Database db, Posto posto)
        {
            ListagemZList list = new ListagemZList(db);
            list.SelectByPosto(posto);
            return list;
        }

        /// <summary>
        /// Returns an empty list for a null point of sale; otherwise queries by point of sale id
        /// within the range di to df.
        /// </summary>
        public static ListagemZList GetByPostoData(Posto posto, DateTime di, DateTime df)
        {
            ListagemZList list = new ListagemZList(Sige3AppBase.Database);
            if (posto == null)
                return list;

            list.SelectRowByPostoData(posto.ID, di, df);

            return list;
        }



    }
}
