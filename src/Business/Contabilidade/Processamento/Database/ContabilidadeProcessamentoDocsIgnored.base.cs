/*
 * List of records that mark which documents a processing run left out. Selecting by processing run
 * or by document first clears the list, so it holds the result of one query only. Lookups by ID or
 * by referenced document are linear and return the first match.
 */
using System.Collections.Generic;
namespace QuabeLor.Business.Contabilidade.Processamento.Database
{
    public class ContabilidadeProcessamentoDocsIgnoredList : QuabeLor.Data.Sige3.tblContabilidadeProcessamentoDocsIgnoredList<ContabilidadeProcessamentoDocsIgnored>
    {
        public ContabilidadeProcessamentoDocsIgnoredList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        /// <summary>
        /// Builds a new List&lt;object&gt; with the current items on every call.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < Count; i++) ret.Add(this[i]);
            return ret;
        }

        protected override ContabilidadeProcessamentoDocsIgnored CreateItem(QuabeLor.Data.Sige3.Sige3Database database) { return new ContabilidadeProcessamentoDocsIgnored(database); }

        public new ContabilidadeProcessamentoDocsIgnoredList Clone()
        {
            return (ContabilidadeProcessamentoDocsIgnoredList)this.MemberwiseClone();
        }

        public bool Contains(ContabilidadeProcessamentoDocsIgnored item)
        {
            return !(IndexOf(item) == -1);
        }

        public void SelectByProcessamento(Contabilidade.Processamento.ContabProc processamento)
        {
            // Clearing first means a null processamento leaves an empty list rather than rows from
            // an earlier select.
            this.Clear();
            if (processamento == null) return;
            SelectRowByProcessamento(processamento.ID);
        }

        public void SelectByDocumento(Documentos.Documento doc)
        {
            this.Clear();
            // A null document likewise leaves the list empty.
            if (doc == null) return;
            SelectRowByDocumento(doc.DocumentoID);
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ID == ID) ret = i;
            return ret;
        }
        public int IndexOf(ContabilidadeProcessamentoDocsIgnored item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Convenience factory: a new list loaded with the ignored-document rows of one processing
        /// run.
        /// </summary>
        public static ContabilidadeProcessamentoDocsIgnoredList SelectByProcessamento(QuabeLor.Data.Sige3.Sige3Database db, Contabilidade.Processamento.ContabProc processamento)
        {
            ContabilidadeProcessamentoDocsIgnoredList ret = new ContabilidadeProcessamentoDocsIgnoredList(db);
            ret.SelectByProcessamento(processamento);
            return ret;
        }

        /// <summary>
        /// First row whose referenced document is id, or -1 when none.
        /// </summary>
        internal int IndexOfrefDocumento(long id)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refDocumento == id) return i;
            }
            return -1;
        }

        /// <summary>
        /// Calls Delete on each row but does not remove the rows from this list.
        /// </summary>
        internal void DeleteAll()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Delete();
            }
        }
    }
}
