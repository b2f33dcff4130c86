using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Strings;
using System;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Outcome of inserting a document and posting it in one step: the document when Ok, else
    /// whether the insert or the posting failed and why.
    /// </summary>
    [Serializable]
    public class InsertAndIntegrateResult
    {
        public enum Results
        {
            Ok,
            ErroInsercao,
            ErroIntegracao
        }

        private Results _result;
        private Documento _documento;
        private string _mensagem;
        private IntegracaoResult _integracao;

        private InsertAndIntegrateResult(Results result)
        {
            _result = result;
        }

        public static InsertAndIntegrateResult Ok(Documento doc)
        {
            InsertAndIntegrateResult r = new InsertAndIntegrateResult(Results.Ok);
            r._documento = doc;
            return r;
        }

        /// <summary>
        /// Ok for a document reached through its interface (the documents are Documento objects,
        /// so Documento gives it back).
        /// </summary>
        public static InsertAndIntegrateResult Ok(ItblDocumento doc)
        {
            return Ok(doc as Documento);
        }

        public static InsertAndIntegrateResult ErroInsercao()
        {
            return new InsertAndIntegrateResult(Results.ErroInsercao);
        }

        public static InsertAndIntegrateResult ErroInsercao(string mensagem)
        {
            InsertAndIntegrateResult r = new InsertAndIntegrateResult(Results.ErroInsercao);
            r._mensagem = mensagem;
            return r;
        }

        public static InsertAndIntegrateResult ErroIntegracao(IntegracaoResult integracao)
        {
            InsertAndIntegrateResult r = new InsertAndIntegrateResult(Results.ErroIntegracao);
            r._integracao = integracao;
            return r;
        }

        public Results Result
        {
            get { return _result; }
        }

        /// <summary>
        /// The inserted and posted document; null unless Ok (and null for an Ok that had nothing
        /// to insert).
        /// </summary>
        public Documento Documento
        {
            get { return _documento; }
        }

        public IntegracaoResult IntegracaoResult
        {
            get { return _integracao; }
        }

        /// <summary>
        /// False only when the insert itself failed; a posting failure comes after a good insert.
        /// </summary>
        public bool InsertResult
        {
            get { return _result != Results.ErroInsercao; }
        }

        public bool IsOk()
        {
            return _result == Results.Ok;
        }

        /// <summary>
        /// Empty when Ok; for a posting failure the posting's message; for an insert failure the
        /// message given, or a generic one.
        /// </summary>
        public string GetErrorMessage()
        {
            switch (_result)
            {
                case Results.Ok:
                    return "";
                case Results.ErroIntegracao:
                    return MioResources.ErroNaIntegracao + (_integracao == null ? "" : ": " + _integracao.GetErrorMsg());
                default:
                    return string.IsNullOrEmpty(_mensagem) ? MioResources.ErroGravarDocumentoBD : _mensagem;
            }
        }

        public string ErrorMsg
        {
            get { return GetErrorMessage(); }
        }

        public override string ToString()
        {
            return GetErrorMessage();
        }
    }
}
