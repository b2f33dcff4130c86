/*
 * List of DebitosDirectosSEPA rows, with a lookup of a file by its message id on the application's
 * shared database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DebitosDirectosSEPAList : tblDebitosDirectosSEPAList<DebitosDirectosSEPA>
    {
        public DebitosDirectosSEPAList(Sige3Database db) : base(db)
        {
        }

        protected override DebitosDirectosSEPA CreateItem(Sige3Database database)
        {
            return new DebitosDirectosSEPA(database);
        }

        /// <summary>The file sent with this message id, or null.</summary>
        public static DebitosDirectosSEPA GetByFicheiroID(string ficheiroID)
        {
            // Uses Sige3AppBase.Database rather than a passed-in database; when several rows
            // match, the first one loaded is returned.
            DebitosDirectosSEPAList list = new DebitosDirectosSEPAList(Sige3AppBase.Database);
            list.SelectAllByFicheiroID(ficheiroID);
            return list.Count > 0 ? list[0] : null;
        }
    }
}
