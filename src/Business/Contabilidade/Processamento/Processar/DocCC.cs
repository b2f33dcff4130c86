using QuabeLor.Business.Planos;

namespace QuabeLor.Business.Contabilidade.Processamento.Processar
{
    /// <summary>
    /// One account entry of a document in a processing.
    /// </summary>
    class DocCC
    {
        private readonly Doc _doc;
        private readonly PlanoCC _cc;

        internal DocCC(Doc doc, PlanoCC cc)
        {
            _doc = doc;
            _cc = cc;
        }

        internal decimal GetSaldo()
        {
            return _cc.Valor;
        }
    }
}
