/*
 * Holds the counters for one product in the meal statistics: marked and served counts, their
 * ComMulta variants and a PrevisaoFaltas value, each with a string form for display, plus the
 * derived amounts still to serve. All counters start at zero and are set from outside.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;

namespace QuabeLor.BusinessLayer.Apps.Refeitorio
{
    public class StatsMain_Row
    {

        private Produto _produto;
        private int _total;
        private int _totalComMulta;
        private int _servidas;
        private int _servidasComMulta;
        

        public StatsMain_Row(Produto produto)
        {
            _produto = produto;
            _total = 0;
            _totalComMulta = 0;
            _servidas = 0;
            _servidasComMulta = 0;
        }

        public Produto Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }

        /// <summary>
        /// Throws if Produto has been set to null.
        /// </summary>
        public string Refeicao
        {
            get { return Produto.Descricao; }
        }

        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// The Str properties use the integer's ToString, which formats with the current culture.
        /// </summary>
        public string TotalStr
        {
            get { return _total.ToString(); }
        }


        public int TotalComMulta
        {
            get { return _totalComMulta; }
            set { _totalComMulta = value; }
        }

        public string TotalComMultaStr
        {
            get { return _totalComMulta.ToString(); }
        }


        public int Servidas
        {
            get { return _servidas; }
            set { _servidas = value; }
        }

        public string ServidasStr
        {
            get { return _servidas.ToString(); }
        }


        public int ServidasComMulta
        {
            get { return _servidasComMulta; }
            set { _servidasComMulta = value; }
        }

        public string ServidasComMultaStr
        {
            get { return _servidasComMulta.ToString(); }
        }

        /// <summary>
        /// Computed on each read from the current Total and Servidas, so it goes negative if
        /// Servidas exceeds Total; for example, Total 15 and Servidas 13 give 2.
        /// </summary>
        public int PorServir
        {
            get { return Total - Servidas; }
        }

        public string PorServirStr
        {
            get { return PorServir.ToString(); }
        }


        /// <summary>
        /// Same subtraction over the ComMulta counters, independent of the plain ones.
        /// </summary>
        public int PorServirComMulta
        {
            get { return TotalComMulta - ServidasComMulta; }
        }

        public string PorServirComMultaStr
        {
            get { return PorServirComMulta.ToString(); }
        }

        /// <summary>
        /// Not derived from the other counters; it keeps whatever is assigned, and zero by default.
        /// </summary>
        private int _previsaoFaltas;

        public int PrevisaoFaltas
        {
            get { return _previsaoFaltas; }
            set { _previsaoFaltas = value; }
        }

        public string PrevisaoFaltasStr
        {
            get { return _previsaoFaltas.ToString(); }
        }


    }
}
