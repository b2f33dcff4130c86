/*
 * Thin subclasses of the rptcontacorrenteSaldo row and list. Unlike the date-range lists nearby,
 * this Select takes a single date, which it passes to the base. IndexOfUtilizadorID locates a
 * user's row.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;

    public class repContaCorrenteSaldo : rptcontacorrenteSaldo
    {
        public repContaCorrenteSaldo(Sige3Database db)
            : base(db)
        { }
    }

    public class repContaCorrenteSaldoList : rptcontacorrenteSaldoList<repContaCorrenteSaldo>
    {
        public repContaCorrenteSaldoList(Sige3Database db)
            : base(db)
        { }

        protected override repContaCorrenteSaldo CreateItem(Sige3Database database)
        { return new repContaCorrenteSaldo(database); }

        new public void Select(DateTime di)
        { base.Select(di); }

        /// <summary>
        /// Returns the position of the first row with a matching UtilizadorID, or -1 when none
        /// matches.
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
