/*
 * Loads per-plan balances and looks one up by plan ID; each loaded item is created as a
 * SaldoPorPlanos.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Planos
{
    public class SaldoPorPlanos : SaldosPorPlano
    {
        public SaldoPorPlanos(Sige3Database db)
            : base(db)
        { 
        }
    }

    public class SaldoPorPlanoList : SaldosPorPlanoList<SaldosPorPlano>
    {
        public SaldoPorPlanoList()
            : base(Sige3AppBase.Database)
        { 
        }

        public static SaldoPorPlanoList GetAll()
        {
            SaldoPorPlanoList lst = new SaldoPorPlanoList();
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// Searches only the items already loaded, so GetAll or SelectAll must run first. Returns 0
        /// when no item has that refPlano, for example a plan with no balance row.
        /// </summary>
        public decimal GetSaldo(long id)
        {
            SaldosPorPlano s = Find(p => p.refPlano == id);
            if (s == null)
                return 0;
            return s.Valor;
        }

        protected override SaldosPorPlano CreateItem(Sige3Database database)
        {
            return new SaldoPorPlanos(database);
        }
    }
}
