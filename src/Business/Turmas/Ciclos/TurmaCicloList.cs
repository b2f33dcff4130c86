/*
 * Lists the teaching cycles, with CreateItem giving the base list TurmaCiclo rows.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Turmas.Ciclos
{
    /// <summary>
    /// The teaching cycles.
    /// </summary>
    public class TurmaCicloList : tblTurmaCicloList<TurmaCiclo>
    {
        public TurmaCicloList(Sige3Database db)
            : base(db)
        {
        }

        protected override TurmaCiclo CreateItem(Sige3Database database)
        {
            return new TurmaCiclo(database);
        }

        /// <summary>
        /// Uses the database the caller passes instead of Sige3AppBase.Database, so it reads from
        /// whichever database is given.
        /// </summary>
        public static TurmaCicloList SelectAll(Sige3Database db)
        {
            TurmaCicloList list = new TurmaCicloList(db);
            list.SelectAll();
            return list;
        }
    }
}
