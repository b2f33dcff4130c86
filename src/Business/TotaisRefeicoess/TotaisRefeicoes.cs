using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TotaisRefeicoess
{
    /// <summary>
    /// One pupil's meal totals for one day (booked, consumed, fines), with the school, group,
    /// class and price data the web service sends.
    /// </summary>
    public class TotaisRefeicoes : tblTotaisRefeicoesWS
    {
        public TotaisRefeicoes(Sige3Database db)
            : base(db)
        {
        }
    }
}
