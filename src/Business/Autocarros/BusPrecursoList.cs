/*
 * Collects BusPrecurso rows and adds lookup helpers over them: search by PrecursoID, a copy as
 * plain objects and a static loader for every row. CreateItem gives the inherited loading code a
 * BusPrecurso for each row.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Autocarros;
using QuabeLor.Data;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Autocarros
{
    public class BusPrecursoList : tblBuslPrecursoList<BusPrecurso>
    {
        public BusPrecursoList(Sige3Database db)
            : base(db)
        { }

        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new list on each call, so changes to it leave this list untouched.
        /// </summary>
        private List<Object> GetAsGeneric()
        {
            List<Object> Lista = new List<object>();
            for (int I = 0; I < Count; I++) Lista.Add(this[I]);
            return Lista;
        }

        /// <summary>
        /// Shallow copy: fields are copied and referenced objects are shared.
        /// </summary>
        public new BusPrecursoList Clone()
        {
            return (BusPrecursoList)this.MemberwiseClone();
        }

        public bool Contains(BusPrecurso item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int Index = -1;
            // The loop condition stops at the first hit; returns -1 when no PrecursoID matches.
            for (int I = 0; I < this.Count && Index == -1; I++) if (this[I].PrecursoID == ID) Index = I;
            return Index;
        }

        public int IndexOf(BusPrecurso item)
        {
            if (item == null) return -1;
            return IndexOfID(item.PrecursoID);
        }

        public static BusPrecursoList SelectAll(Sige3Database db)
        {
            BusPrecursoList List = new BusPrecursoList(db);
            List.SelectAll();
            return List;
        }


        protected override BusPrecurso CreateItem(Sige3Database database)
        {
            return new BusPrecurso(database);
        }
    }
}
