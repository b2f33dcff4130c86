/*
 * Typed list of NotasPerfilPeriodo records. Its instance members look items up by record ID with a
 * linear scan. The static members each create a new list on the application-wide database and load
 * every row on every call, so nothing is cached between calls. Exists and GetFirstOrDefault then
 * work on that loaded list in memory.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuabeLor.Business.NotasFaltas
{
    public class NotasPerfilPeriodoList : Data.Sige3.tblNotasPerfilPeriodoList<NotasPerfilPeriodo>
    {
        public NotasPerfilPeriodoList(Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override NotasPerfilPeriodo CreateItem(Data.Sige3.Sige3Database database)
        {
            return new NotasPerfilPeriodo(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Copies the items into a new untyped list, so changes to the result leave this list
        /// unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy that shares referenced objects with the original.
        /// </summary>
        public new NotasPerfilPeriodoList Clone()
        {
            return (NotasPerfilPeriodoList)this.MemberwiseClone();
        }

        public bool Contains(NotasPerfilPeriodo item)
        {
            return !(IndexOf(item) == -1);
        }

        /// <summary>
        /// Items are matched by ID, so a different object with the same ID is found.
        /// </summary>
        public int IndexOf(NotasPerfilPeriodo cp)
        {
            if (cp == null)
                return -1;
            else
                return IndexOfID(cp.ID);
        }

        /// <summary>
        /// Linear scan that ends at the first match and returns -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int Result = -1;
            for (int i = 0; i < Count && Result == -1; i++)
                if (this[i].ID == ID) Result = i;
            return Result;
        }

        /// <summary>
        /// Each read of this property runs a full SelectAll against the database.
        /// </summary>
        public static List<object> AllAsGeneric
        {
            get
            {
                NotasPerfilPeriodoList lista = new NotasPerfilPeriodoList(Sige3.Business.Sige3AppBase.Database);
                lista.SelectAll();
                return lista.AsGeneric;
            }
        }

        /// <summary>
        /// The comparison is exact and case-sensitive, unlike the trimmed, case-insensitive match
        /// in AnoList.SelectByNome.
        /// </summary>
        public static bool Exists(string Nome)
        {
            NotasPerfilPeriodoList lista = new NotasPerfilPeriodoList(Sige3.Business.Sige3AppBase.Database);
            lista.SelectAll();
            return lista.Find(npp => npp.Nome == Nome) != null;
        }

        /// <summary>
        /// Returns the first item in the order SelectAll loaded them, or null when the table has no
        /// rows.
        /// </summary>
        internal static NotasPerfilPeriodo GetFirstOrDefault()
        {
            NotasPerfilPeriodoList lista = new NotasPerfilPeriodoList(Sige3.Business.Sige3AppBase.Database);
            lista.SelectAll();
            return lista.FirstOrDefault();
        }
    }
}
