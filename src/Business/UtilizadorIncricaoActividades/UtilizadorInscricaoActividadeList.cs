/*
 * Lists users' activity enrolments as UtilizadorInscricaoActividade rows; GetAll fills a new list
 * from the shared application database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.UtilizadorIncricaoActividades
{
    public class UtilizadorInscricaoActividadeList : tblUtilizadorInscricaoActividadeList<UtilizadorInscricaoActividade>
    {
        public UtilizadorInscricaoActividadeList(Sige3Database db)
            : base(db)
        {
        }

        protected override UtilizadorInscricaoActividade CreateItem(Sige3Database database)
        {
            return new UtilizadorInscricaoActividade(database);
        }

        /// <summary>
        /// Returns a new list on each call, so callers get independent lists.
        /// </summary>
        public static UtilizadorInscricaoActividadeList GetAll()
        {
            UtilizadorInscricaoActividadeList list = new UtilizadorInscricaoActividadeList(Sige3AppBase.Database);
            // No school year or user is passed to this select.
            list.SelectAll();
            return list;
        }
    }
}
