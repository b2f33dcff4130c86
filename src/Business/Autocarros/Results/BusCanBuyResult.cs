/*
 * Outcome of a bus purchase check: an enum code set once at construction, where Ok is true only
 * for Results.Ok.
 */
namespace QuabeLor.Business.Autocarros.Results
{
    public class BusCanBuyResult
    {
        #region DataMembers

        /// <summary>
        /// Starts as none; the constructor always overwrites it.
        /// </summary>
        private Results _result = Results.none;
        #endregion DataMembers

        #region Constructor
        /// <summary>
        /// Internal, so only code in the same assembly can create results.
        /// </summary>
        internal BusCanBuyResult(Results result)
        {
            this._result = result;
        }
        #endregion Constructor

        #region Properties
        public Results Result
        {
            get { return _result; }
        }
        public bool Ok
        {
            get
            {
                return this._result == Results.Ok;
            }
        }
        #endregion Properties

        #region Results
        /// <summary>
        /// Values are implicit and count from 0 in declaration order, so none is 0 and Ok is 1;
        /// reordering the members changes their integer values.
        /// </summary>
        public enum Results : int
        {
            none,
            Ok,
            Error,
            UtilizadorNull,
            UtilizadorContaNull,
            BusPasseNull,
            BusPeriodoNull,
            BusPasseInactivo,
            BusPeriodoInactivo,
            PeriodoInvalido,
            UtilizadorNaoAutorizado,
            JaComprou,
            ContaNotNormal,
            QuantidadeExcessiva,
            SaldoInsuficiente,
        }
        #endregion Results
    }
}
