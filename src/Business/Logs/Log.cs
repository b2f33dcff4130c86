/*
 * Log is a LogPos under another name and adds nothing beyond passing the database to its base.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Logs
{
    public class Log : LogPos
    {
        public Log(Sige3Database db)
            : base(db)
        {
        }
    }
}
