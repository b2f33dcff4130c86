/*
 * Database row for a pending-payment document, bound to the shared Sige3 database.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Recibos
{
    public class DocumentoPorPagar : tblDocumentoPorPagar
    {
        public DocumentoPorPagar() : base(Sige3AppBase.Database) {}
    }
}
