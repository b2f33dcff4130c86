using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Pendentes.Vendas
{
    /// <summary>
    /// One delivery of a pending sale: how many units on which date.
    /// </summary>
    public class VendaPendenteEntrega : tblVendaPendenteEntrega
    {
        public VendaPendenteEntrega(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new VendaPendenteEntregaList(Database);
        }
    }
}
