/*
 * Typed list of BusAutocarro rows that adds lookup by ID, a view as a plain object list, and
 * static factories. Each factory builds a fresh list on the given database, runs one selection
 * from the base class and returns either the list or its first row. It returns null when nothing
 * matched. GetAll does the same on the application-wide Sige3AppBase.Database, and CreateItem is
 * the hook the base class uses to build each element.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using System.Windows.Forms;


namespace QuabeLor.Business.Autocarros
{
    public class BusAutocarroList : tblBusAutocarroList<BusAutocarro>
    {
        public BusAutocarroList(Sige3Database db)
            : base(db)
        { }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the element references into a new List&lt;object&gt;, so adding to or removing
        /// from the result leaves this list unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> List = new List<object>();

            for (int Ind = 0; Ind < base.Count; Ind++)
                List.Add((object)this[Ind]);
            return List;
        }


        /// <summary>
        /// MemberwiseClone gives a shallow copy: the clone's fields refer to the same objects as
        /// this list's fields.
        /// </summary>
        public BusAutocarroList Clone() { return (BusAutocarroList)this.MemberwiseClone(); }

        public bool Contains(BusAutocarro item)
        {
            return !(this.IndexOf(item) == -1);
        }


        /// <summary>
        /// Scans in order and stops at the first match through the Result == -1 loop condition; for
        /// IDs [5, 7, 7], IndexOfID(7) returns 1, and an ID not present gives -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int Result = -1;
            for (int Ind = 0; Ind < this.Count && Result == -1; Ind++)
                if (this[Ind].ID == ID)
                    Result = Ind;
            return Result;
        }

        /// <summary>
        /// A null item gives -1; otherwise matching is by ID, not by reference, so a different
        /// object with the same ID counts as found, and Contains inherits this rule.
        /// </summary>
        public int IndexOf(BusAutocarro item)
        {
            if (item == null) return -1;
            return this.IndexOfID(item.ID);
        }

        public static BusAutocarroList SelectAll(Sige3Database db)
        {
            BusAutocarroList result = new BusAutocarroList(db);
            result.SelectAll();
            return result;
        }

        public static BusAutocarro SelectByNome(Sige3Database db, string nome)
        {
            BusAutocarroList result = new BusAutocarroList(db);
            result.SelectByNome(nome);
            if (result.Count == 0)
                return null;
            else
                return result[0];
        }



        public static BusAutocarro SelectByPostoID(Sige3Database db, long ID)
        {
            BusAutocarroList result = new BusAutocarroList(db);
            result.SelectRowByPosto(ID);
            if (result.Count == 0)
                return null;
            else
                return result[0];
        }

        /// <summary>
        /// Empties the list before selecting by designation, so rows from an earlier selection are
        /// removed first.
        /// </summary>
        public void SelectByNome(string nome)
        {
            this.Clear();
            this.SelectRowByDesignacao(nome);
        }
        protected override BusAutocarro CreateItem(Sige3Database database)
        {
            return new BusAutocarro(database);
        }

        public static BusAutocarroList GetAll()
        {
            BusAutocarroList List = new BusAutocarroList(Sige3AppBase.Database);
            List.SelectAll();
            return List;
        }

    }

}
