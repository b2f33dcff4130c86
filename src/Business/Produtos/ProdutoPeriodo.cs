using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A validity period of a product (e.g. of a bus pass): from DataInicio to DataFim, or a number
    /// of days of validity.
    /// </summary>
    public class ProdutoPeriodo : tblProdutoPeriodo
    {
        public ProdutoPeriodo(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoPeriodoList(Database);
        }
    }
}
