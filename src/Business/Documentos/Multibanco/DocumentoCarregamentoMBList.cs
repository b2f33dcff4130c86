/*
 * Typed list of the document and payment-operation link rows, able to load all rows or the first
 * row for a document.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Multibanco
{
    public class DocumentoCarregamentoMBList : tblDocumentoCarregamentoMBList<DocumentoCarregamentoMB>
    {
        public DocumentoCarregamentoMBList(Sige3Database db) : base(db) { }

        protected override DocumentoCarregamentoMB CreateItem(Sige3Database database)
        {
            return new DocumentoCarregamentoMB(database);
        }

        public static DocumentoCarregamentoMBList GetAll()
        {
            DocumentoCarregamentoMBList lista = new DocumentoCarregamentoMBList(Sige3AppBase.Database);
            lista.SelectAll();
            return lista;
        }

        /// <summary>
        /// Returns null when the document has no link row, otherwise the first row found.
        /// </summary>
        internal static DocumentoCarregamentoMB GetByDocumento(long id)
        {
            DocumentoCarregamentoMBList lista = new DocumentoCarregamentoMBList(Sige3AppBase.Database);
            lista.SelectRowByDocumento(id);
            if (lista.Count == 0) return null;
            return lista[0];
        }
    }
}
