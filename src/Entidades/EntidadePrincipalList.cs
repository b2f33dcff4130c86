/*
 * List of establishment-to-entity rows, with a lookup from an establishment id to its principal
 * Entidade.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Entidades;

namespace QuabeLor.Entidades
{
    public class EntidadePrincipalList : tblEntidadePrincipalList<EntidadePrincipal>
    {
        public EntidadePrincipalList(Sige3Database db) : base(db) { }

        protected override EntidadePrincipal CreateItem(Sige3Database database)
        {
            return new EntidadePrincipal(database);
        }

        /// <summary>
        /// The principal entity of the establishment, or null when it has none.
        /// </summary>
        public static Entidade GetByEstablecimento(Sige3Database db, long establecimentoID)
        {
            var l = new EntidadePrincipalList(db);
            // Loads every row and filters in memory; the first row whose refEstablecimento matches
            // is used.
            l.SelectAll();
            var ep = l.Find(p => p.refEstablecimento == establecimentoID);
            if (ep == null) return null;
            var e = new Entidade(db);
            // Also null when the entity row cannot be selected.
            return e.Select(ep.refEntidade) ? e : null;
        }
    }
}
