/*
 * Carries the outcome of ListagemZ.Create. It holds a result code plus either the new report on
 * success or the caught exception on failure, and it turns the code into a user message.
 */
using System;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos.ListagensZ
{
    public class ListagemZResult
    {

        public enum Results
        {
            Ok,
            PostoNull,
            OperadorNull,
            DocumentoListNull,
            Exception
        }

        private Results _result;
        private ListagemZ _lz;
        private Exception _ex;

        /// <summary>
        /// Used for the validation outcomes, where ListagemZ and Exception stay null.
        /// </summary>
        public ListagemZResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// The only constructor that sets _lz.
        /// </summary>
        public ListagemZResult(ListagemZ lz) : this(Results.Ok)
        {
            _lz = lz;
        }

        public ListagemZResult(Exception ex) : this(Results.Exception)
        {
            _ex = ex;
        }

        public Results Result
        {
            get
            {
                return _result;
            }
        }

        public bool Ok
        {
            get
            {
                return _result == Results.Ok;
            }
        }

        public ListagemZ ListagemZ
        {
            get
            {
                return _lz;
            }
        }

        public Exception Exception
        {
            get
            {
                return _ex;
            }
        }

        /// <summary>
        /// Ok maps to an empty string. The exception case appends the exception's full text, which
        /// includes its stack trace.
        /// </summary>
        public override string ToString()
        {
            switch (_result)
            {
                case Results.Ok:
                    return "";
                case Results.PostoNull:
                    return MioResources.PostoDesconhecido;
                case Results.OperadorNull:
                    return MioResources.OperadorInvalido;
                case Results.DocumentoListNull:
                    return MioResources.NaoHaMovimentosReportar;
                case Results.Exception:
                    return MioResources.ErroInterno + ": " + _ex.ToString();
                default:
                    return _result.ToString();
            }
        }
    }
}
