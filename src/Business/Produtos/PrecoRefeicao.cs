using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A meal price: the price itself plus, for a late booking, the fine charged on top. Total
    /// and TotalComIVa are the price without the fine; PrecoComMulta adds it. Meal prices are
    /// taken as including VAT and have no second part.
    /// </summary>
    public class PrecoRefeicao : IPreco
    {
        private readonly decimal _valor;
        private readonly bool _isMulta;
        private readonly decimal _multa;

        public PrecoRefeicao(decimal valor, bool isMulta)
            : this(valor, isMulta, 0)
        {
        }

        public PrecoRefeicao(decimal valor, bool isMulta, decimal multa)
        {
            _valor = valor;
            _isMulta = isMulta;
            _multa = multa;
        }

        public decimal Valor { get { return _valor; } }

        /// <summary>
        /// The price without the fine.
        /// </summary>
        public decimal PrecoSemMulta { get { return _valor; } }
        public bool IsMulta { get { return _isMulta; } }
        public decimal Multa { get { return _multa; } }

        /// <summary>
        /// The price with the fine when the fine applies.
        /// </summary>
        public decimal PrecoComMulta
        {
            get { return _isMulta ? _valor + _multa : _valor; }
        }

        public override decimal Total { get { return _valor; } }
        public override decimal TotalComIVa { get { return _valor; } }
        public override decimal Total1ComIva { get { return PrecoComMulta; } }
        public override decimal Total2ComIva { get { return 0; } }

        /// <summary>
        /// Price and fine times a quantity.
        /// </summary>
        public PrecoRefeicao MultiplicadoPor(double quant)
        {
            decimal q = (decimal)quant;
            return new PrecoRefeicao(_valor * q, _isMulta, _multa * q);
        }

        /// <summary>
        /// The unit price charged is the price with the fine; the line's fine columns are set
        /// only when this price carries a fine, so a fine set by the caller stays.
        /// </summary>
        public override void FillDocumentoLinha(DocumentoLinha linha)
        {
            linha.PrecoUnitario = PrecoComMulta;
            linha.PrecoUnitario2 = 0;
            if (_isMulta)
            {
                linha.IsMulta = true;
                linha.Multa = _multa;
            }
        }
    }
}
