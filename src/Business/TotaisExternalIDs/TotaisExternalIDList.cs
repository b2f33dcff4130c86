/*
 * Static loaders that each create a list on the shared application database, run one grouping
 * query (year, cycle, group, timetable, class, user, or the users of one group) and return the
 * filled list. They never return null.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisExternalIDs
{
    /// <summary>
    /// External-ID totals grouped by year, cycle, group, timetable, class or user.
    /// </summary>
    public class TotaisExternalIDList : tblTotaisExternalIDList<TotaisExternalID>
    {
        public TotaisExternalIDList(Sige3Database db)
            : base(db)
        {
        }

        protected override TotaisExternalID CreateItem(Sige3Database database)
        {
            return new TotaisExternalID(database);
        }

        public static TotaisExternalIDList GetAno()
        {
            // Each loader builds a fresh list, so nothing is cached and every call runs its query
            // again.
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectAno();
            return list;
        }

        public static TotaisExternalIDList GetCiclo()
        {
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectCiclo();
            return list;
        }

        public static TotaisExternalIDList GetGrupo()
        {
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectGrupo();
            return list;
        }

        public static TotaisExternalIDList GetHorario()
        {
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectHorario();
            return list;
        }

        public static TotaisExternalIDList GetTurma()
        {
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectTurma();
            return list;
        }

        public static TotaisExternalIDList GetUtilizador()
        {
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectUtilizador();
            return list;
        }

        /// <summary>
        /// This narrows the per-user totals to one group's users, and the ID goes to the query as
        /// given, with no check for 0 or an unknown group.
        /// </summary>
        public static TotaisExternalIDList GetUtilizadorByGrupo(long grupoid)
        {
            TotaisExternalIDList list = new TotaisExternalIDList(Sige3AppBase.Database);
            list.SelectUtilizadorByGrupo(grupoid);
            return list;
        }
    }
}
