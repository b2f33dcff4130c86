/*
 * Loads the document totals for the school platform for one month and year from the shared
 * application database.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisDocumentosSIGAs
{
    /// <summary>
    /// Monthly totals of the documents for the school platform.
    /// </summary>
    public class TotaisDocumentosSIGAList : tblTotaisDocumentosSIGAList<TotaisDocumentosSIGA>
    {
        public TotaisDocumentosSIGAList(Sige3Database db)
            : base(db)
        {
        }

        protected override TotaisDocumentosSIGA CreateItem(Sige3Database database)
        {
            return new TotaisDocumentosSIGA(database);
        }

        public static TotaisDocumentosSIGA SelectByMes(int mes, int ano)
        {
            TotaisDocumentosSIGAList list = new TotaisDocumentosSIGAList(Sige3AppBase.Database);
            // Month comes before year in this call, so SelectByMes(3, 2020) asks for March of
            // 2020.
            list.Select(mes, ano);
            // Only the first matching row is returned, and when the month has no row
            // FirstOrDefault yields null, so callers must check for it.
            return list.FirstOrDefault();
        }
    }
}
