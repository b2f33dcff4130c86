/*
 * Thin subclasses of the rptcontacorrente row and list. The list builds each row as a
 * repContaCorrente, loads rows between two dates through the base Select, and finds a user's row
 * by position.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;


    public class repContaCorrente : rptcontacorrente
    {
        public repContaCorrente(Sige3Database db)
            : base(db)
        { }
    }

    public class repContaCorrenteList : rptcontacorrenteList<repContaCorrente>
    {
        public repContaCorrenteList(Sige3Database db)
            : base(db)
        { }

        protected override repContaCorrente CreateItem(Sige3Database database)
        { return new repContaCorrente(database); }

        new public void Select(DateTime di, DateTime df)
        { base.Select(di, df); }

        /// <summary>
        /// Returns the index of the first row whose UtilizadorID matches, or -1; the scan is
        /// linear.
        /// </summary>
        public int IndexOfUtilizadorID(long utid)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].UtilizadorID == utid)
                    return i;
            }
            return -1;
        }
    }
}
