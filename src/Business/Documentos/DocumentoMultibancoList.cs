/*
 * A typed list of DocumentoMultibanco rows. CreateItem makes the base list build its items as
 * DocumentoMultibanco. Static loaders fill a new list from the shared database.
 * InsertOrUpdateReferenciaMB writes a reference in state Impresso that uses the customer's fixed
 * ReferenciaMB. The instance methods map rows to web-service records, search by document and
 * reference, or merge rows per customer.
 */
using System.Collections.Generic;
using System.Linq;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoMultibancoList : tblDocumentoMultibancoList<DocumentoMultibanco>
    {
        public DocumentoMultibancoList(Sige3Database db) : base(db) { }

        /// <summary>
        /// The base list calls this for each loaded row.
        /// </summary>
        protected override DocumentoMultibanco CreateItem(Sige3Database database)
        {
            return new DocumentoMultibanco(database);
        }

        public static DocumentoMultibancoList GetAll()
        {
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);
            lmb.SelectAll();

            return lmb;
        }

        public static DocumentoMultibancoList GetByEntidadeReferencia(string entidade, string referencia)
        {
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);
            lmb.SelectRowByEntidadeReferencia(entidade, referencia);

            return lmb;
        }

        /// <summary>
        /// Returns false for a null document, otherwise the result of Update. The first existing
        /// reference of the document is reused, and a new row is created only when none exists.
        /// </summary>
        public static bool InsertOrUpdateReferenciaMB(Documento doc)
        {
            if (doc == null) return false;

            //Se já tivermos uma referência válida, atualizamos, caso contrário criamos outra
            Documentos.Recibos.DocumentoPorPagarList dpp = new Recibos.DocumentoPorPagarList();
            // Pending totals for the document's Terceiro; they decide the amount below.
            dpp.SelectByTerceiroTotal(doc.refTerceiro, 0);

            DocumentoMultibancoList mblist = new DocumentoMultibancoList(Sige3AppBase.Database);
            mblist.SelectRowByDocumento(doc.DocumentoID);

            DocumentoMultibanco dm;

            if (mblist.Count == 0)
            {
                dm = new DocumentoMultibanco(Sige3AppBase.Database);
                // The new row is created through InsertTemp and marked NotDeleted before the final
                // Update writes the fields.
                dm.InsertTemp();
                dm.deleted = Deleteds.NotDeleted;
            }
            else
                dm = mblist[0];


            dm.Estado = MultibancoEstados.Impresso;
            dm.DataEmissao = Sige3AppBase.Now;
            // doc.Terceiro is dereferenced without a check, so the document must have a Terceiro.
            dm.Referencia = doc.Terceiro.ReferenciaMB;
            dm.refDocumento = doc.DocumentoID;

            // A positive pending total, rounded to 2 decimals, takes precedence over the document
            // total.
            if (dpp.Count > 0 && dpp.GetTotal() > 0)
                dm.Valor = MioConv.Arredondamento(dpp.GetTotal(), 2);
            else
                dm.Valor = doc.Total;

            return dm.Update();
        }

        /// <summary>
        /// Produces one record per row, in list order. A row without a document or without a
        /// Terceiro still gives a record, carrying only Emitido false and an error text.
        /// </summary>
        public MB.WSReferenciaProcessamento[] GetReferenciaProcessamento()
        {
            List<MB.WSReferenciaProcessamento> r = new List<MB.WSReferenciaProcessamento>();

            MB.WSReferenciaProcessamento ef;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Documento != null && this[i].Documento.Terceiro != null)
                {
                    ef = new MB.WSReferenciaProcessamento();
                    ef.DataLimite = this[i].Documento.DataVencimento;
                    ef.Emitido = false;
                    ef.Erro = "";
                    ef.SysID = Business.Licences.Licenca.SYSID;
                    ef.MontanteMaximo = this[i].Valor;
                    ef.ID = this[i].Documento.DocumentoID;
                    ef.Referencia = this[i].Documento.Terceiro.ReferenciaMB;
                }
                else
                {
                    ef = new MB.WSReferenciaProcessamento();
                    ef.Emitido = false;

                    if (this[i].Documento == null) ef.Erro = MioResources.Documento_nao_existe;
                    else ef.Erro = MioResources.Terceiro_nao_existe;
                }

                r.Add(ef);
            }
            return r.ToArray();
        }

        /// <summary>
        /// Returns the index of the first row matching both the document id and the reference, or
        /// -1.
        /// </summary>
        public int IndexOfDocReferencia(long docid, string referencia)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refDocumento == docid && this[i].Referencia == referencia) return i;
            }

            return -1;
        }

        /// <summary>
        /// Appends rows with the given state, keeping one row per refTerceiro and raising its Valor
        /// to the largest seen. Example: rows of one customer valued 10 and 25 leave one entry
        /// worth 25. Rows already in this list count in the match.
        /// </summary>
        public void SelectByEstadoFiltrado(int estado)
        {
            int i = -1;

            DocumentoMultibancoList lm = new DocumentoMultibancoList(Sige3AppBase.Database);

            lm.SelectRowByEstado(estado);

            for (int v = 0; v < lm.Count; v++)
            {
                i = IndexOfTerceiroID(lm[v].refTerceiro);
                if (i == -1) Add(lm[v]);
                else
                {
                    if (lm[v].Valor > this[i].Valor) this[i].Valor = lm[v].Valor;
                }
            }
        }

        private int IndexOfTerceiroID(long id)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refTerceiro == id) return i;
            }

            return -1;
        }

        /// <summary>
        /// Returns null both for a null document and when no rows exist, never an empty list.
        /// </summary>
        public static List<DocumentoMultibanco> GetByDocumento(Documento doc)
        {
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);

            if (doc == null) return null;

            lmb.SelectRowByDocumento(doc.DocumentoID);

            if (lmb.Count == 0)
            {
                return null;
            }
            else
                return lmb;
        }
    }
}
