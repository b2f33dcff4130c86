/*
 * List of reader tamper log entries on the application-wide database, creating each item as a new
 * MxReaderTamperLog.
 */
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.MxReaders
{
    public class MxReaderTamperLogList : QuabeLor.Data.Sige3.tblMxReaderTamperLogList<MxReaderTamperLog>
    {
        public MxReaderTamperLogList()
            : base(Sige3AppBase.Database)
        {

        }

        protected override MxReaderTamperLog CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new MxReaderTamperLog();
        }
        
    }
}
