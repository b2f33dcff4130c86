/*
 * Bundles a reversal status with the new document and the source document; the one-argument
 * constructor, used for failures, leaves both documents null.
 */
using QuabeLor.Business.Documentos.Tipos;

namespace QuabeLor.Business.Documentos.Extornos
{
    public class ExtornoResults
    {
        private ExtornoResult _res;
        private Documento _doc;
        private Documento _docantes;

        public ExtornoResults(ExtornoResult res)
        {
            _res = res;
        }

        public ExtornoResults(Documento doc, Documento docantes, ExtornoResult res)
        {
            _doc = doc;
            _res = res;
            _docantes = docantes;
        }

        public ExtornoResult Result
        { get { return _res; } }

        public Documento Documento
        { get { return _doc; } }

        public Documento DocumentoAntes
        { get { return _docantes; } }
    }
}
