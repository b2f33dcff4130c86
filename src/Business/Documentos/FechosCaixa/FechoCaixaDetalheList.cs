/*
 * List of FechoCaixaDetalhe rows on Sige3AppBase.Database, with aggregates that each scan the
 * whole list for one id. The money totals add Preco1 and Preco2 of each matching row. The quantity
 * sums add Quant. All of them return zero on an empty list or when nothing matches.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixaDetalheList : tblFechoCaixaDetalheList<FechoCaixaDetalhe>, IWebCustomList
    {
        public FechoCaixaDetalheList()
            : base(Sige3AppBase.Database)
        {

        }

        /// <summary>
        /// The database argument is ignored; each item binds to Sige3AppBase.Database through its
        /// own constructor.
        /// </summary>
        protected override FechoCaixaDetalhe CreateItem(Sige3Database database)
        {
            return new FechoCaixaDetalhe();
        }

        public decimal GetTotalFamilia(long p)
        {
            decimal net = 0;
            for (int a = 0; a < Count; a++)
            {
                if (this[a].FamiliaID == p)
                {
                    // Example: for family 7, rows with Preco1 10, Preco2 2 and Preco1 5, Preco2 0
                    // give 17.
                    net += this[a].Preco1 + this[a].Preco2;
                }
            }
            return net;
        }
        public decimal GetTotalIVA(long p)
        {
            decimal net = 0;
            for (int a = 0; a < Count; a++)
            {
                if (this[a].IvaID == p)
                {
                    net += this[a].Preco1 + this[a].Preco2;
                }
            }
            return net;
        }
        public decimal GetTotalProduto(long p)
        {
            decimal net = 0;
            for (int a = 0; a < Count; a++)
            {
                if (this[a].ProdutoID == p)
                {
                    net += this[a].Preco1 + this[a].Preco2;
                }
            }
            return net;
        }

        public double GetQuantProduto(long p)
        {
            double x = 0;
            for (int a = 0; a < Count; a++)
            {
                // Rows of type VendaAReformar and VendaAReformarFecho are left out here.
                // GetTotalProduto includes them, so a product's total can contain amounts whose
                // quantity is not counted here.
                if ((this[a].ProdutoID == p) && (this[a].TipoDocumentoTipo != (long)QuabeLor.Types.Enums2.TiposDocumento.VendaAReformar) && (this[a].TipoDocumentoTipo != (long)QuabeLor.Types.Enums2.TiposDocumento.VendaAReformarFecho))
                {
                    x += this[a].Quant;
                }
            }
            return x;
        }
        public decimal GetTotalTipoDocumento(long p)
        {
            decimal net = 0;
            for (int a = 0; a < Count; a++)
            {
                if (this[a].TipoDocumentoTipo == p)
                {
                    net += this[a].Preco1 + this[a].Preco2;
                }
            }
            return net;
        }
        public double GetQuantConsumo(long p)
        {
            double x = 0;
            for (int a = 0; a < Count; a++)
            {
                // Only rows with MarcacaoActiva false are counted. The sum is a double, so
                // fractional quantities add up as they are.
                if ((this[a].ProdutoID == p) && (this[a].MarcacaoActiva == false))
                {
                    x += this[a].Quant;
                }
            }
            return x;
        }
    }
}
