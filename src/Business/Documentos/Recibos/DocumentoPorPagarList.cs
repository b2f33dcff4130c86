/*
 * In-memory list of pending-payment rows with lookups by document and a sum of outstanding
 * amounts. Items and the list itself always use the shared Sige3 database.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Recibos
{
    public class DocumentoPorPagarList : tblDocumentoPorPagarList<DocumentoPorPagar>
    {
        public DocumentoPorPagarList() : base(Sige3AppBase.Database)
        {
        }

        protected override DocumentoPorPagar CreateItem(Sige3Database database)
        {
            return new DocumentoPorPagar();
        }


        #region tblDocumentoPorPagar

        /// <summary>
        /// Returns 0 when the document has no row in the loaded list, so a missing row counts as
        /// nothing owed.
        /// </summary>
        public decimal GetPorPagarByDoc(Documento doc)
        {
            DocumentoPorPagar obj = GetByDoc(doc);
            if (obj == null)
                return 0;
            else
                return obj.PorPagar;
        }


        /// <summary>
        /// Linear search over the loaded items for the first row whose DocumentoID matches. Returns
        /// null if none match.
        /// </summary>
        public DocumentoPorPagar GetByDoc(Documento doc)
        {
            return Find(
                delegate(DocumentoPorPagar d)
                {
                    return d.DocumentoID == doc.DocumentoID;
                }
            );
        }
        #endregion

        /// <summary>
        /// Sums PorPagar over the loaded items. An empty list gives 0.
        /// </summary>
        internal decimal GetTotal()
        {
            decimal dTotal = 0;
            for (int i = 0; i < this.Count; i++)
            {
                dTotal += this[i].PorPagar;
            }
            return dTotal;
        }
    }
}
