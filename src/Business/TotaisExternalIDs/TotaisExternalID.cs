using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisExternalIDs
{
    /// <summary>
    /// One row of the external-ID totals: how many records of a grouping have an outside
    /// identifier and how many do not.
    /// </summary>
    public class TotaisExternalID : tblTotaisExternalID
    {
        public TotaisExternalID(Sige3Database db)
            : base(db)
        {
        }
    }
}
