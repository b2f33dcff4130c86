/*
 * Carries the outcome of a processing run: a Results code plus, depending on the constructor used,
 * the PIProcessamento produced, a message or the exception caught. Ok is true only for Results.Ok,
 * and ErrorMsg maps each code to text.
 */
using System;
using QuabeLor.Strings;
namespace QuabeLor.Business.PreInscricoes
{
    public class PIProcessarResult
    {

        private string _mensagem;
        private PIProcessamento _proc;
        private Results _result;
        private Exception _ex;
        public PIProcessarResult(Results result)
        {
            _result = result;
        }
        public PIProcessarResult(Results result, PIProcessamento proc)
        {
            _result = result;
            _proc = proc;
        }
        public PIProcessarResult(Results result, string mensagem)
        {
            _result = result;
            _mensagem = mensagem;
        }
        /// <summary>
        /// Any exception marks the result as Error. ErrorMsg then returns the exception's full
        /// ToString text, which includes the stack trace when it has one.
        /// </summary>
        public PIProcessarResult(Exception ex)
        {
            _result = Results.Error;
            _ex = ex;
        }


        public PIProcessamento PIProcessamento
        {
            get { return _proc; }
        }
        public Results Result
        {
            get { return _result; }
        }
        public bool Ok
        {
            get { return _result == Results.Ok; }
        }
        public string ErrorMsg
        {
            get
            {
                switch (_result)
                {
                    case Results.Ok: return "";
                    case Results.Error: return _ex.ToString();
                    case Results.VagasNull: return MioResources.NaoExistemVagasConfiguradas;
                    case Results.AnoLectivoNull: return MioResources.NaoExisteAnoLectivoActivo;
                    case Results.ErroProcessamento: return MioResources.NaoFoiPossivelGerarProcessamento;
                
                }
                // Every member of the enum is handled above, so this line is reached only for
                // values outside the enum; it returns the value as text.
                return _result.ToString();
            }
        }

        public Exception Exception
        {
            get { return _ex; }
        }
        public enum Results
        {
            Ok,
            Error,
            VagasNull,
            AnoLectivoNull,
            ErroProcessamento
        }
    }
}
