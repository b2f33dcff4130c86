/*
 * Builds a list of BLotacao entries for one bus, filled by the base GetDentro call, and sums or
 * looks up their quantities.
 */
namespace QuabeLor.Business.Autocarros
{
    using QuabeLor.Business.Autocarros.Enums;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Sige3.Business;

    public class BLotacaoList : BusLotacaoList<BLotacao>
    {
        public BLotacaoList() : base(Sige3AppBase.Database)
        {
        }

        protected override BLotacao CreateItem(Sige3Database database)
        {
            return new BLotacao();
        }

        /// <summary>
        /// Creates the list on the shared application database, then loads it for the given bus id.
        /// </summary>
        public static BLotacaoList GetLotacao(long busid)
        {
            BLotacaoList list = new BLotacaoList();
            list.GetDentro(busid);
            return list;
        }

        public long GetTotal()
        {
            long total = 0L;
            // An empty list yields 0.
            for (int i = 0; i < base.Count; i++)
            {
                total += base[i].Qtd;
            }
            return total;
        }

        public long GetByTipo(BusLotacaoTipos t)
        {
            // Only the first entry of the matching type counts; -1 means none matched, unlike a
            // stored quantity of 0.
            for (int i = 0; i < base.Count; i++)
            {
                if (base[i].Tipo == t)
                {
                    return base[i].Qtd;
                }
            }
            return -1L;
        }
    }
}
