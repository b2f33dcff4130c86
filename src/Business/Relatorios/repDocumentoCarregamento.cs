/*
 * Thin subclasses of the rptDocumentoCarregamento row and list. The list's Select takes a date
 * range and a TiposDocumento, passing the enum to the base query as its int value.
 * IndexOfUtilizadorID finds a user's first row.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;
    using QuabeLor.Types.Enums2;

    public class repDocumentoCarregamento : rptDocumentoCarregamento
    {
        public repDocumentoCarregamento(Sige3Database db)
            : base(db)
        { }
    }

    public class repDocumentoCarregamentoList : rptDocumentoCarregamentoList<repDocumentoCarregamento>
    {
        public repDocumentoCarregamentoList(Sige3Database db)
            : base(db)
        { }

        protected override repDocumentoCarregamento CreateItem(Sige3Database database)
        { return new repDocumentoCarregamento(database); }

        /// <summary>
        /// The enum is cast to int because the base Select takes the document type as an integer.
        /// </summary>
        new public void Select(DateTime di, DateTime df, TiposDocumento tipo)
        { base.Select(di, df, (int)tipo); }

        /// <summary>
        /// Linear scan that returns the index of the first row with a matching UtilizadorID, or -1.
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
