/*
 * Typed list of DocumentoTransferido rows. CreateItem makes the base loader build
 * DocumentoTransferido objects. GetAll loads every row from Sige3AppBase.Database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Exportacoes
{
    public class DocumentoTransferidoList : tblDocumentoTransferidoList<DocumentoTransferido>
    {
        public DocumentoTransferidoList(Sige3Database db)
            : base(db)
        {
        }

        protected override DocumentoTransferido CreateItem(Sige3Database database)
        {
            return new DocumentoTransferido(database);
        }

       
        public static DocumentoTransferidoList GetAll()
        {
            DocumentoTransferidoList resultado = new DocumentoTransferidoList(Sige3AppBase.Database);
            resultado.SelectAll();
            return resultado;
        }
    }
}
