/*
 * Typed list of rooms with two static loaders: every room ordered by name from the application
 * database, or the rooms linked to one access rule.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.Salas
{
    public class SalaList : tblSalaList<Sala>
    {
        public SalaList(Sige3Database db) : base(db) { }

        protected override Sala CreateItem(Sige3Database database)
        {
            return new Sala(database);
        }

        /// <summary>
        /// All rooms, by name.
        /// </summary>
        public static SalaList GetAll()
        {
            // GetAll always uses the shared application database, while SelectSalasByRegra uses
            // the one the caller passes.
            var l = new SalaList(Sige3AppBase.Database);
            l.SelectRowAllOrderByNome();
            return l;
        }

        /// <summary>
        /// The rooms an access rule covers.
        /// </summary>
        public static SalaList SelectSalasByRegra(Sige3Database db, AcessoRegra regra)
        {
            var l = new SalaList(db);
            // A null rule skips the query and returns the new, unfilled list instead of null.
            if (regra != null) l.SelectRowByRegra(regra.ID);
            return l;
        }
    }
}
