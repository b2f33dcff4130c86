/*
 * Reads every pupil's meal totals for one day from the application's shared database. CreateItem
 * gives the base list its TotaisRefeicoes rows, and GetByDia builds and fills a new list on each
 * call.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisRefeicoess
{
    public class TotaisRefeicoesList : tblTotaisRefeicoesWSList<TotaisRefeicoes>
    {
        public TotaisRefeicoesList(Sige3Database db)
            : base(db)
        {
        }

        protected override TotaisRefeicoes CreateItem(Sige3Database database)
        {
            return new TotaisRefeicoes(database);
        }

        /// <summary>
        /// The totals of every pupil for the given day.
        /// </summary>
        public static TotaisRefeicoesList GetByDia(DateTime dia)
        {
            // Each call gets its own list, so results are not shared between callers.
            TotaisRefeicoesList list = new TotaisRefeicoesList(Sige3AppBase.Database);
            list.SelectByDia(dia);
            return list;
        }
    }
}
