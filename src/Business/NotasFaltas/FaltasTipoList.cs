/*
 * Typed list of FaltasTipo records, with items created through CreateItem. Membership and lookups
 * compare record IDs with a linear scan, not object references. GetAll loads every row from the
 * application-wide database.
 */
using QuabeLor.Data.Sige3;
using System.Collections.Generic;

namespace QuabeLor.Business.NotasFaltas
{
    public class FaltasTipoList : Data.Sige3.tblFaltasTipoList<FaltasTipo>
    {
        public FaltasTipoList(Sige3Database db)
            : base(db)
        {
        }

        protected override FaltasTipo CreateItem(Sige3Database database)
        {
            return new FaltasTipo(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Returns a new untyped list each time, so editing it leaves this list unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// Shallow copy: the clone's reference fields are shared with the original.
        /// </summary>
        public new FaltasTipoList Clone()
        {
            return (FaltasTipoList)this.MemberwiseClone();
        }

        public bool Contains(FaltasTipo item)
        {
            return !(IndexOf(item) == -1);
        }

        /// <summary>
        /// A null item gives -1; otherwise the item is found by its ID alone.
        /// </summary>
        public int IndexOf(FaltasTipo cp)
        {
            if (cp == null)
                return -1;
            else
                return IndexOfID(cp.ID);
        }

        /// <summary>
        /// Stops at the first match, so with duplicate IDs the lowest index wins.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int Result = -1;
            for (int i = 0; i < Count && Result == -1; i++)
                if (this[i].ID == ID) Result = i;
            return Result;
        }

        public static FaltasTipoList GetAll()
        {
            var lista = new FaltasTipoList(Sige3.Business.Sige3AppBase.Database);
            lista.SelectAll();
            return lista;
        }
    }
}
