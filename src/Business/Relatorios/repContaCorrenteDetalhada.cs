/*
 * Thin subclasses of the rptcontacorrentedetalhada row and list. The list builds each row as a
 * repContaCorrenteDetalhada, loads rows for a date range through the base Select, and finds a
 * user's first row.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;


    public class repContaCorrenteDetalhada : rptcontacorrentedetalhada

    {
        public repContaCorrenteDetalhada(Sige3Database db)
            : base(db)
        { }
    }

    public class repContaCorrenteDetalhadaList : rptcontacorrentedetalhadaList<repContaCorrenteDetalhada>
    {
        public repContaCorrenteDetalhadaList(Sige3Database db)
            : base(db)
        { }

        protected override repContaCorrenteDetalhada CreateItem(Sige3Database database)
        { return new repContaCorrenteDetalhada(database); }

        new public void Select(DateTime di, DateTime df)
        { base.Select(di, df); }

        /// <summary>
        /// Linear scan returning the first index whose UtilizadorID equals utid; -1 when no row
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
