using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A product price in two parts: Valor is paid from the buyer's normal account and Valor2 by
    /// the subsidy or plan side; the whole price is their sum. Each part also has its value with
    /// VAT; built from two values only, the values are taken as already including VAT.
    /// Instances are not changed: sums and products give new ones.
    /// </summary>
    public class PrecoProduto : IPreco
    {
        private readonly decimal _valor;
        private readonly decimal _valor2;
        private readonly decimal _valorComIva;
        private readonly decimal _valor2ComIva;
        private double _desconto;

        public PrecoProduto(decimal valor, decimal valor2)
            : this(valor, valor2, valor, valor2)
        {
        }

        public PrecoProduto(decimal valor, decimal valor2, decimal valorComIva, decimal valor2ComIva)
        {
            _valor = valor;
            _valor2 = valor2;
            _valorComIva = valorComIva;
            _valor2ComIva = valor2ComIva;
        }

        public static PrecoProduto Zero()
        {
            return new PrecoProduto(0, 0);
        }

        /// <summary>
        /// The discount (in %) already taken off this price; 0 when none.
        /// </summary>
        public double Desconto { get { return _desconto; } }

        /// <summary>
        /// This price less a discount in % (both parts), remembering the discount.
        /// </summary>
        public PrecoProduto ComDesconto(double percentagem)
        {
            decimal f = (decimal)(100 - percentagem) / 100;
            PrecoProduto p = new PrecoProduto(_valor * f, _valor2 * f, _valorComIva * f, _valor2ComIva * f);
            p._desconto = percentagem;
            return p;
        }

        public decimal Valor { get { return _valor; } }
        public decimal Valor2 { get { return _valor2; } }
        public decimal ValorComIva { get { return _valorComIva; } }
        public decimal Valor2ComIva { get { return _valor2ComIva; } }

        public override decimal Total { get { return _valor + _valor2; } }
        public override decimal TotalComIVa { get { return _valorComIva + _valor2ComIva; } }
        public override decimal Total1ComIva { get { return _valorComIva; } }
        public override decimal Total2ComIva { get { return _valor2ComIva; } }

        /// <summary>
        /// Sum with another price: a meal price adds to the first part.
        /// </summary>
        public PrecoProduto SomadoCom(IPreco outro)
        {
            if (outro == null) return this;
            PrecoProduto p = outro as PrecoProduto;
            if (p != null)
                return new PrecoProduto(_valor + p._valor, _valor2 + p._valor2, _valorComIva + p._valorComIva, _valor2ComIva + p._valor2ComIva);
            return new PrecoProduto(_valor + outro.Total, _valor2, _valorComIva + outro.TotalComIVa, _valor2ComIva);
        }

        /// <summary>
        /// This price less another, part by part (e.g. an order's total less what was already
        /// paid gives what is left to pay). A null price takes nothing off.
        /// </summary>
        public PrecoProduto SubtraidoDe(PrecoProduto outro)
        {
            if (outro == null) return this;
            return new PrecoProduto(_valor - outro._valor, _valor2 - outro._valor2, _valorComIva - outro._valorComIva, _valor2ComIva - outro._valor2ComIva);
        }

        /// <summary>
        /// Adds an amount to the first part.
        /// </summary>
        public PrecoProduto SomadoCom(decimal valor)
        {
            return new PrecoProduto(_valor + valor, _valor2, _valorComIva + valor, _valor2ComIva);
        }

        /// <summary>
        /// Both parts times a quantity (e.g. 2.00 x 3 = 6.00).
        /// </summary>
        public PrecoProduto MultiplicadoPor(double quant)
        {
            decimal q = (decimal)quant;
            return new PrecoProduto(_valor * q, _valor2 * q, _valorComIva * q, _valor2ComIva * q);
        }

        public bool IsGreaterThanZero()
        {
            return Total > 0;
        }

        public override void FillDocumentoLinha(DocumentoLinha linha)
        {
            linha.PrecoUnitario = _valor;
            linha.PrecoUnitario2 = _valor2;
        }
    }
}
