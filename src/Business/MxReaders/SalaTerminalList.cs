/*
 * Holds SalaTerminal items bound to the application-wide database; CreateItem ignores its database
 * argument and uses the parameterless constructor.
 */
using QuabeLor.Business.MxReaders;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.MxReaders
{
    public class SalaTerminalList : tblSalaTerminalList<SalaTerminal>
    {

        public SalaTerminalList()
            : base(Sige3AppBase.Database) { }


        protected override SalaTerminal CreateItem(Sige3Database database)
        {
            return new SalaTerminal();
        }
    }
}
