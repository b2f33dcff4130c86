/*
 * Typed list of POSPaginaPontoEntrega records. Each static factory creates a list on the shared
 * Sige3AppBase.Database, runs one select on it and returns it filled.
 */
using QuabeLor.Business.SIGE3.POS;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

//Não alterar namespace
namespace QuabeLor.Business.SIGE3.POS.Paginas
{
    public  class POSPaginaPontoEntregaList
       : QuabeLor.Data.Sige3.corPOSPaginaPontoEntregaList<POSPaginaPontoEntrega>
    {
        public POSPaginaPontoEntregaList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Override the base list uses to create its items, so loaded rows become
        /// POSPaginaPontoEntrega objects with the lazy pontoEntrega lookup.
        /// </summary>
        protected override POSPaginaPontoEntrega CreateItem(Sige3Database database)
        {
            return new POSPaginaPontoEntrega(database);
        }

        /// <summary>
        /// Carrega todos os pontos de entrega das páginas do POS
        /// </summary>
        public static POSPaginaPontoEntregaList GetAll()
        {
            POSPaginaPontoEntregaList po = new POSPaginaPontoEntregaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            po.SelectAll();
            return po;
        }

        public static POSPaginaPontoEntregaList GetByPOSPagina(POSPagina posPagina)
        {
            POSPaginaPontoEntregaList po = new POSPaginaPontoEntregaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // posPagina is dereferenced, so it must not be null. The list keeps the rows whose
            // refPOSPagina equals posPagina.POSPaginaID.
            po.SelectByrefPOSPagina(posPagina.POSPaginaID);
            return po;
        }

        public static POSPaginaPontoEntregaList GetByPontoEntrega(QuabeLor.Business.Config.PontoEntrega pontoEntrega)
        {
            POSPaginaPontoEntregaList po = new POSPaginaPontoEntregaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // pontoEntrega must not be null. Rows are filtered on refPontoEntrega equal to its ID.
            po.SelectByrefPontoEntrega(pontoEntrega.ID);
            return po;
        }
    }
}
