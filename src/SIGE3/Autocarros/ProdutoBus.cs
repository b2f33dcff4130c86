/*
 * Identifies a bus product as either a period pass or a pass product, each paired with a zone. The
 * constructor used decides which of the two fields is set, and the other stays null. Comparison
 * goes through a ProdutoBusBusinessBase created on first use and then reused.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Sige3.Autocarros
{
    public class ProdutoBus : IProdutoBus
    {

        private ProdutoBusBusinessBase _business = null;
        private BusPeriodoPasse _periodopasse;
        private Produto _passe;
        private BusZona _zona;


        public ProdutoBus(BusPeriodoPasse periodopasse, BusZona zona)
        {
            _periodopasse = periodopasse;
            _zona = zona;
        }

        public ProdutoBus(BusPasse passe, BusZona zona)
        {
            _passe = passe;
            _zona = zona;
        }

        public ProdutoBusBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new ProdutoBusBusinessBase(this);
            return _business;
        }

        public ItblBusPeriodoPasse PeriodoPasse
        {
            get
            {
                return _periodopasse;
            }
        }

        public ItblProduto Passe
        {
            get
            {
                return _passe;
            }
        }

        public ItblBusZona Zona
        {
            get
            {
                return _zona;
            }
        }

        /// <summary>
        /// A period pass reads as its product name, or "product/period" when it has a period. A
        /// pass product uses its description, and anything else gives an empty string.
        /// </summary>
        internal string GetDescricao()
        {
            if (_periodopasse != null)
            {
                if (_periodopasse.BusPeriodo == null)
			        return _periodopasse.ProdutoNome;
                return _periodopasse.ProdutoNome + "/" + _periodopasse.BusPeriodoNome;
            }
            else if (_passe != null)
            {
                return _passe.Descricao;
            }
            return "";
        }

        /// <summary>
        /// Equality is decided by the business object's IsTheSame.
        /// </summary>
        public bool Equals(ProdutoBus bus)
        {
            return GetBusiness().IsTheSame(bus);
        }
    }
}
