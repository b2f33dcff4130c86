/*
 * Reads the monthly totals of users linked to the school platform. SelectByMes fills a new list on
 * the shared database for one month and year, and keeps only the first row.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisUtilizadoresSIGAs
{
    /// <summary>
    /// Monthly totals of the users linked to the school platform.
    /// </summary>
    public class TotaisUtilizadoresSIGAList : tblTotaisUtilizadoresSIGAList<TotaisUtilizadoresSIGA>
    {
        public TotaisUtilizadoresSIGAList(Sige3Database db)
            : base(db)
        {
        }

        protected override TotaisUtilizadoresSIGA CreateItem(Sige3Database database)
        {
            return new TotaisUtilizadoresSIGA(database);
        }

        public static TotaisUtilizadoresSIGA SelectByMes(int mes, int ano)
        {
            TotaisUtilizadoresSIGAList list = new TotaisUtilizadoresSIGAList(Sige3AppBase.Database);
            list.Select(mes, ano);
            // FirstOrDefault gives null when the month has no row.
            return list.FirstOrDefault();
        }
    }
}
