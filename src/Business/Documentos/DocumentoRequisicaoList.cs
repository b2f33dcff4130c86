using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Lists of requisition links, with helpers that collect the entry-document lines and map an
    /// entry document back to its requisition.
    /// </summary>
    public class DocumentoRequisicaoList : tblDocumentoRequisicaoList<DocumentoRequisicao>
    {
        // CONSTRUCTORS
        public DocumentoRequisicaoList(Sige3Database db)
            : base(db)
        { }

        // ABSTRACT METHODS IMPLEMENTATION
        protected override DocumentoRequisicao CreateItem(Sige3Database database)
        {
            return new DocumentoRequisicao(database);
        }

        public static DocumentoRequisicaoList GetAll()
        {
            DocumentoRequisicaoList list = new DocumentoRequisicaoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Joins the lines of each entry document in list order and skips links whose entry
        /// document does not load.
        /// </summary>
        public DocumentoLinhaList GetLinhas()
        {
            DocumentoLinhaList list = new DocumentoLinhaList(Sige3AppBase.Database);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DocumentoEntrada != null)
                    list.AddRange(this[i].DocumentoEntrada.Linhas);
            }
            return list;
        }

        /// <summary>
        /// Uses only the first matching link. Returns null when none exists or when that link's
        /// requisition does not load.
        /// </summary>
        public static Documento GetRequisicaoByNotaEntrada(long p)
        {
            DocumentoRequisicaoList list = new DocumentoRequisicaoList(Sige3AppBase.Database);
            list.SelectByDocumentoEntrada(p);
            if (list.Count == 0) return null;
            return list[0].Requisicao;
        }
    }
}
