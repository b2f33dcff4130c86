/*
 * Carries the outcome of a meal purchase as a Results code, plus the integration result or
 * exception behind it for two of the codes. Each constructor fixes the code. The IntegracaoResult
 * and Exception overloads set IntegracaoError and Exception themselves. ToString turns the code
 * into a localised message from MioResources.
 */
using System;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Strings;

namespace QuabeLor.Sige3.Refeicoes {
    public class CompraResult {
        public enum Results { 
            Ok, 
            JaComprou, 
            SerieNull, 
            ContaNull,
            IntegracaoError,
            Exception,
            SaldoInsuficiente,
            SaldoLimiteDiarioExcedido,
            /// <summary>
            /// The Saldo values match, by name, the non-Ok outcomes of AnalisaSaldo.AnaliseSaldo.
            /// </summary>
            SaldoSoComTransferencia,
            SaldoTipoContaInvalido,
        }
        private Results _result;
        private IntegracaoResult _integracaoResult;
        private Exception _ex;

        /// <summary>
        /// With this overload IntegracaoResult and Exception stay null.
        /// </summary>
        public CompraResult(Results result) {
            _result = result;
        }
        public CompraResult(IntegracaoResult ir) {
            _result = Results.IntegracaoError;
            _integracaoResult = ir;
        }
        public CompraResult(Exception ex) {
            _result = Results.Exception;
            _ex = ex;
        }
        public Results Result {
            get {
                return _result;
            }
        }
        public IntegracaoResult IntegracaoResult {
            get {
                return _integracaoResult;
            }
        }
        public Exception Exception {
            get {
                return _ex;
            }
        }
        /// <summary>
        /// True only for Results.Ok; every failure code, including the Saldo ones, gives false.
        /// </summary>
        public bool Ok {
            get {
                return _result == Results.Ok;
            }
        }
        public override string ToString() {
            switch (_result) {
                case Results.Ok:
                    // Success maps to an empty string, so a caller showing this text shows
                    // nothing.
                    return "";
                case Results.JaComprou:
                    return MioResources.JaComprou;
                case Results.SerieNull:
                    return MioResources.FaltaConfigurarSerieTickets;
                case Results.ContaNull:
                    return MioResources.OUtilizadorNaoTemContaCorrente;
                case Results.IntegracaoError:
                    // The integration result's own text is appended in parentheses, for example
                    // "message (details)".
                    return MioResources.ErroNaIntegracao + " (" + _integracaoResult.ToString() + ")";
                case Results.Exception:
                    // Only a generic message is returned; the exception details are available
                    // through the Exception property.
                    return MioResources.ErroInterno;
                case Results.SaldoInsuficiente:
                    return MioResources.SaldoInsuficiente;
                case Results.SaldoLimiteDiarioExcedido:
                    return MioResources.SaldoLimiteDiarioExcedido;
                case Results.SaldoSoComTransferencia:
                    return MioResources.SaldoSoComTransferencia;
                case Results.SaldoTipoContaInvalido:
                    return MioResources.SaldoTipoContaInvalido;
                // Reached only for a value outside the declared enum members, such as an integer
                // cast to Results.
                default:
                    return MioResources.ResultadoInesperado;
            }
        }
    }
}
