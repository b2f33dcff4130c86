/*
 * Collection of takeaway orders whose query methods delegate to the generated list's row
 * selectors, passing the state enum as its integer. A static check reports whether a user already
 * has an order for a period and date.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Takeaways
{
    public class TakeawayEncomendasList : tblTakeawayEncomendasList<TakeawayEncomendas>
    {
        public TakeawayEncomendasList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Rows loaded into this list are built as TakeawayEncomendas, so the lazy links and enum
        /// state are available on each item.
        /// </summary>
        protected override TakeawayEncomendas CreateItem(Sige3Database database)
        {
            return new TakeawayEncomendas(database);
        }

        public static TakeawayEncomendasList GetAll()
        {
            TakeawayEncomendasList list = new TakeawayEncomendasList(Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        public void SelectNotEntregues(DateTime data)
        {
            SelectRowNotEntregues(data);
        }

        public void SelectNotEntreguesPosto(long PostoID, DateTime data)
        {
            SelectRowNotEntreguesPosto(PostoID, data);
        }

        public void SelectByEstado(TakeawayEncomendasEstados estado)
        {
            SelectRowByEstado((int)estado );
        }

        public void SelectByNotEmitido(long PostoID, DateTime data)
        {
            SelectRowByNotEmitido(PostoID, data);
        }

        internal static bool ExisteEncomenda(Utilizador ut, long periodoid, DateTime dataencomenda)
        {
            // A null user counts as an existing order, which makes Encomendar refuse it.
            if (ut == null) return true;
            object r = Sige3.Business.Sige3AppBase.Database.PropertiesProvider.Takeaway_ExisteEncomenda(ut.ID, periodoid, dataencomenda);
            // A null or DBNull scalar means no match. Otherwise the value is unboxed as long, so
            // the provider must return a long.
            if (r == null || r == DBNull.Value) return false;
            return (long)r > 0;
        }
    }
}
