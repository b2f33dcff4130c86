using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TotaisDocumentosSIGAs
{
    /// <summary>
    /// One month of documents for the school platform: how many were sent and how many are still to send, with their values.
    /// </summary>
    public class TotaisDocumentosSIGA : tblTotaisDocumentosSIGA
    {
        public TotaisDocumentosSIGA(Sige3Database db)
            : base(db)
        {
        }
    }
}
