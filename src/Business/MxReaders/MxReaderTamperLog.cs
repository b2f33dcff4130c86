/*
 * Tamper log entry for readers, read and written through the application-wide database. It applies
 * no validation: updates and deletes always pass, the error text and display name are empty, and
 * its list type is MxReaderTamperLogList.
 */
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.MxReaders
{
    public class MxReaderTamperLog : QuabeLor.Data.Sige3.tblMxReaderTamperLog
    {
        public MxReaderTamperLog()
            : base(QuabeLor.Sige3.Business.Sige3AppBase.Database)
        {

        }
        public override string ErrorMsg()
        {
            return "";
        }

        public override bool CanUpdate()
        {
            return true;
        }

        public override bool CanDelete()
        {
            return true;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new MxReaderTamperLogList();
        }

        public override string DisplayName
        {
            get {
                return "";
            }
        }

        public override bool NoError
        {
            get { return true; }
            
        }
    
    }
}
