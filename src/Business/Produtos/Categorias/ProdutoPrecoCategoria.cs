using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Categorias
{
    /// <summary>
    /// A product's price for a user class or a price table, with its VAT rate and whether a late-
    /// booking fine applies.
    /// </summary>
    public class ProdutoPrecoCategoria : tblProdutoPrecoCategoria, ItblProdutoPrecoTipos
    {
        public ProdutoPrecoCategoria(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoPrecoCategoriaList(Database);
        }

        public new ProdutoPrecoCategoriaTipos Tipo
        {
            get { return (ProdutoPrecoCategoriaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// The price as a product price: the stored price and, when it excludes VAT, the price
        /// with the VAT of refTaxaIVA added (10.00 at 0.23 gives 12.30).
        /// </summary>
        public PrecoProduto PrecoProduto
        {
            get { return new PrecoProduto(Preco, 0, PrecoComIva, 0); }
        }

        /// <summary>
        /// The price with VAT.
        /// </summary>
        public decimal PrecoComIva
        {
            get { return IVAIncluido ? Preco : Preco * (decimal)(1 + Iva.TaxaByID(refTaxaIVA)); }
        }

        private Iva _taxaIVA;

        /// <summary>
        /// The VAT rate of refTaxaIVA (rate, exemption reason and its code), loaded on first use.
        /// </summary>
        public Iva TaxaIVA
        {
            get
            {
                if (_taxaIVA == null)
                {
                    Iva iva = new Iva(Database);
                    if (iva.Select(refTaxaIVA)) _taxaIVA = iva;
                }
                return _taxaIVA;
            }
        }

        /// <summary>
        /// A copy that can be changed (e.g. its fine flag) without touching this one.
        /// </summary>
        public ProdutoPrecoCategoria Clone()
        {
            return (ProdutoPrecoCategoria)MemberwiseClone();
        }
    }
}
