/*
 * Wraps the outcome of a check as a Results code, together with an optional Utilizador, an
 * optional BusAutocarro and, for failures raised as exceptions, the exception message. Callers
 * choose a constructor to match how much they know: nothing, a bare code, a code with the user, or
 * a code with the user and the BusAutocarro. The object is read-only after construction. Ok,
 * CorAcesso and ErrorMsg are all derived from the stored code, so they always agree with one
 * another.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using System;

namespace QuabeLor.Business.Autocarros
{
    public class BusAutocarroUtilizador
    {
        BusAutocarroUtilizador.Results _result;
        Utilizador _ut;
        BusAutocarro _BusAutocarro;
        string _Exception;
        /// <summary>
        /// Only the parameterless constructor leaves the code at none, and only the exception
        /// constructor fills in the message.
        /// </summary>
        public enum Results
        {
            none,
            Ok,
            SemAutorizacao,
            ErroVolta,
            ErroParagem,
            SemPasse,
            SemPeriodo,
            Error
        }
        public BusAutocarroUtilizador()
        {
            _result = Results.none;
        }
        /// <summary>
        /// Reads ex.Message at once, so ex must not be null; the code is forced to Error no matter
        /// what went wrong.
        /// </summary>
        public BusAutocarroUtilizador(Exception ex)
        {
            _result = Results.Error;
            _Exception = ex.Message;
        }
        /// <summary>
        /// Passing Results.Error here leaves _Exception null, so ErrorMsg then returns null rather
        /// than text.
        /// </summary>
        public BusAutocarroUtilizador(Results result)
        {
            _result = result;
        }
        public BusAutocarroUtilizador(Results result, Utilizador ut )
        {
            _result = result;
            _ut = ut;
        }
        public BusAutocarroUtilizador(Results result, Utilizador ut, BusAutocarro BusAutocarro)
        {
            _result = result;
            _ut = ut;
            _BusAutocarro = BusAutocarro;
        }
        public Results Result { 
            get => _result;
        }
        /// <summary>
        /// Two fixed colours: the first for Ok, the second for every other code, including none.
        /// </summary>
        public System.Drawing.Color CorAcesso
        {
            get
            {
                switch(_result)
                {
                    case Results.Ok:
                        return System.Drawing.Color.FromArgb(102, 204, 153);
                }
                return System.Drawing.Color.FromArgb(247, 131, 115);
            }
        }
        public bool Ok { 
            get => _result == Results.Ok; 
        }
        public Utilizador Ut { 
            get => _ut; 
        }
        public string Exception { get => _Exception; }
        public BusAutocarro BusAutocarro { get => _BusAutocarro; }
        /// <summary>
        /// Ok gives an empty string, and each rejection code gives its resource text. Error gives
        /// the stored exception message.
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                switch (_result)
                {
                    case Results.Ok:
                        return "";
                    case Results.SemAutorizacao:
                        return MioResources.SemAutorizacao;
                    case Results.ErroVolta:
                        return MioResources.VoltaInvalida;
                    case Results.ErroParagem:
                        return MioResources.ParagemInvalida;
                    case Results.SemPasse:
                        return MioResources.SemPasseValido;
                    case Results.SemPeriodo:
                        return MioResources.PassePeriodoInvalido;
                    case Results.Error:
                        return _Exception;
                    // Every named code except none has its own case above, so here none yields the
                    // text "none".
                    default:
                        return _result.ToString();
                }
            }
        }
        public override string ToString()
        {
            return _result.ToString();
        }
    }
}
