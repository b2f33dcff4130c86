using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TotaisRefeicoess
{
    /// <summary>
    /// Meal totals of a day or a month: booked, consumed and cancelled.
    /// </summary>
    public class TotaisRefeicoesDia : tblTotaisRefeicoesDia
    {
        public TotaisRefeicoesDia(Sige3Database db)
            : base(db)
        {
        }
    }
}
