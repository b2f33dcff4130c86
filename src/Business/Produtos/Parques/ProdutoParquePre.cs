using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Parques
{
    /// <summary>
    /// A pay-before parking product: buying it gives the user the access rule refRegra for Dias
    /// days, or from DataInicio to DataFim when Dias is 0.
    /// </summary>
    public class ProdutoParquePre : tblProdutoParquePre
    {
        public ProdutoParquePre(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoParquePreList(Database);
        }

        /// <summary>
        /// Gives the buyer the parking access rule: Dias days per unit bought, counted from the
        /// document date, or the product's fixed date range.
        /// </summary>
        public IntegracaoResult InsertPagamento(long refUtilizador, DocumentoLinha line)
        {
            AcessoRegraUtilizador aru = new AcessoRegraUtilizador(Database);
            aru.refUtilizador = refUtilizador;
            aru.refAcessoRegra = refRegra;
            aru.refProduto = refProduto;
            aru.UtilizaValidade = true;
            if (Dias > 0)
            {
                aru.DiasTotal = Dias * (int)line.Quant;
                aru.ValidadeInicio = line.Documento.Data.Date;
                aru.ValidadeFimActiva = false;
            }
            else
            {
                aru.ValidadeInicio = DataInicio;
                aru.ValidadeFim = DataFim;
                aru.ValidadeFimActiva = true;
            }
            if (aru.Insert() <= 0)
                return IntegracaoResult.ErrorMessage(aru.ErrorMsg());
            return IntegracaoResult.Ok();
        }
    }
}
