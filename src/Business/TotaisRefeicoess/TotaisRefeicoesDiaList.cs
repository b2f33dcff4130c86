using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisRefeicoess
{
    /// <summary>
    /// Meal totals by day or month.
    /// </summary>
    public class TotaisRefeicoesDiaList : tblTotaisRefeicoesDiaList<TotaisRefeicoesDia>
    {
        public TotaisRefeicoesDiaList(Sige3Database db)
            : base(db)
        {
        }

        protected override TotaisRefeicoesDia CreateItem(Sige3Database database)
        {
            return new TotaisRefeicoesDia(database);
        }

        /// <summary>
        /// The totals of one day, or null when there is no row.
        /// </summary>
        public static TotaisRefeicoesDia GetByDia(DateTime dia)
        {
            TotaisRefeicoesDiaList list = new TotaisRefeicoesDiaList(Sige3AppBase.Database);
            list.Select(dia);
            return list.FirstOrDefault();
        }

        /// <summary>
        /// The totals of the month of the given date, or null when there is no row.
        /// </summary>
        public static TotaisRefeicoesDia GetByMes(DateTime dia)
        {
            TotaisRefeicoesDiaList list = new TotaisRefeicoesDiaList(Sige3AppBase.Database);
            list.SelectByMes(dia);
            return list.FirstOrDefault();
        }
    }
}
