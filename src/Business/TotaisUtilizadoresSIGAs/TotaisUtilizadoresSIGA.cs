using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TotaisUtilizadoresSIGAs
{
    /// <summary>
    /// One month of users linked to the school platform: linked, with an account, with a balance.
    /// </summary>
    public class TotaisUtilizadoresSIGA : tblTotaisUtilizadoresSIGA
    {
        public TotaisUtilizadoresSIGA(Sige3Database db)
            : base(db)
        {
        }
    }
}
