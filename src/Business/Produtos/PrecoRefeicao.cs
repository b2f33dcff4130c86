using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A meal price: the price itself plus, for a late booking, the fine charged on top. Total
    /// and TotalComIVa are the price without the fine; PrecoComMulta adds it. Meal prices are
    /// taken as including VAT. Like a product price it can come in two parts (the line's price 1
    /// and price 2); a subsidised meal puts the whole price in the second part.
    /// </summary>
    public class PrecoRefeicao : IPreco
    {
        private readonly decimal _valor;
        private readonly decimal _valor2;
        private readonly bool _isMulta;
        private readonly decimal _multa;

        public PrecoRefeicao(decimal valor, bool isMulta)
            : this(valor, isMulta, 0)
        {
        }

        public PrecoRefeicao(decimal valor, bool isMulta, decimal multa)
            : this(valor, 0, isMulta, multa)
        {
        }

        /// <summary>
        /// A price in two parts (first part, second part); multa is the fine on top of the whole
        /// price (the extra, not the fined price).
        /// </summary>
        public PrecoRefeicao(decimal valor, decimal valor2, bool isMulta, decimal multa)
        {
            _valor = valor;
            _valor2 = valor2;
            _isMulta = isMulta;
            _multa = multa;
        }

        /// <summary>
        /// No price and no fine (e.g. a meal given away).
        /// </summary>
        public static PrecoRefeicao Zero()
        {
            return new PrecoRefeicao(0, false, 0);
        }

        /// <summary>
        /// The first part of the price (without the fine).
        /// </summary>
        public decimal Valor { get { return _valor; } }

        /// <summary>
        /// The second part of the price (without the fine).
        /// </summary>
        public decimal Valor2 { get { return _valor2; } }

        /// <summary>
        /// The price without the fine (both parts).
        /// </summary>
        public decimal PrecoSemMulta { get { return _valor + _valor2; } }
        public bool IsMulta { get { return _isMulta; } }
        public decimal Multa { get { return _multa; } }

        /// <summary>
        /// The price with the fine when the fine applies.
        /// </summary>
        public decimal PrecoComMulta
        {
            get { return _isMulta ? PrecoSemMulta + _multa : PrecoSemMulta; }
        }

        // The fine is charged with the part that carries the price: the first part, or the
        // second when the first is zero (a subsidised meal).
        private bool MultaNaParte2
        {
            get { return _valor == 0 && _valor2 != 0; }
        }

        public override decimal Total { get { return PrecoSemMulta; } }
        public override decimal TotalComIVa { get { return PrecoSemMulta; } }
        public override decimal Total1ComIva
        {
            get { return _isMulta && !MultaNaParte2 ? _valor + _multa : _valor; }
        }
        public override decimal Total2ComIva
        {
            get { return _isMulta && MultaNaParte2 ? _valor2 + _multa : _valor2; }
        }

        /// <summary>
        /// Price and fine times a quantity.
        /// </summary>
        public PrecoRefeicao MultiplicadoPor(double quant)
        {
            decimal q = (decimal)quant;
            return new PrecoRefeicao(_valor * q, _valor2 * q, _isMulta, _multa * q);
        }

        /// <summary>
        /// The unit prices charged are the two parts, the fine added to the part that carries
        /// the price; the line's fine columns are set only when this price carries a fine, so a
        /// fine set by the caller stays.
        /// </summary>
        public override void FillDocumentoLinha(DocumentoLinha linha)
        {
            linha.PrecoUnitario = Total1ComIva;
            linha.PrecoUnitario2 = Total2ComIva;
            if (_isMulta)
            {
                linha.IsMulta = true;
                linha.Multa = _multa;
            }
        }
    }
}
