using System;

namespace QuabeLor.Business.Contabilidade.Processamento
{
    /// <summary>
    /// Outcome of a monthly accounting processing: Ok, or why it stopped (period already
    /// processed, documents not posted, unbalanced documents and how they were handled, missing
    /// settings, an error).
    /// </summary>
    public class ProcessamentoResult
    {
        public enum Results
        {
            Ok,
            Erro,
            PeriodoNotNull,
            DocumentosAbertos,
            DocumentoNaoQuadrado,
            DNQ_TipoDesconhecido,
            DNQ_Manual_EventNull,
            Config_DNQ_Fixas_ContaNull
        }

        private readonly Results _result;
        private readonly string _mensagem;

        public ProcessamentoResult(Results result)
        {
            _result = result;
        }

        public ProcessamentoResult(Exception ex)
        {
            _result = Results.Erro;
            _mensagem = ex == null ? null : ex.Message;
        }

        public Results Result
        {
            get { return _result; }
        }

        public bool Ok
        {
            get { return _result == Results.Ok; }
        }

        /// <summary>
        /// The error text for Erro; the result's name for the other failures; empty for Ok.
        /// </summary>
        public override string ToString()
        {
            if (Ok) return "";
            return _result == Results.Erro ? _mensagem ?? "" : _result.ToString();
        }
    }
}
