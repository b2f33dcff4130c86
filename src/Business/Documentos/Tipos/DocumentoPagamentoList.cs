/*
 * Builds and stores the payment lines of a document. The static getters each create a list on the
 * application database and fill it with one select. Adiciona and AdicionaFC merge payments into
 * the current list. When the incoming list is empty they add a single default-mode line, matched
 * by mode name; otherwise they copy the incoming lines, matched by mode id. InsertOrUpdate then
 * deletes stored rows that are no longer among the document's payments and saves each line of this
 * list against the document.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos.Tipos
{
   public class DocumentoPagamentoList : QuabeLor.Data.Sige3.tblDocumentoPagamentosList<Documentos.DocumentoPagamento>
   {
       public DocumentoPagamentoList( QuabeLor.Data.Sige3.Sige3Database db)
           : base( db)
      {
      }

      /// <summary>
      /// Supplies the item type for this list: each item it creates is a DocumentoPagamento bound
      /// to the given database.
      /// </summary>
      protected override Documentos.DocumentoPagamento CreateItem(Sige3Database database)
      {
         return new Documentos.DocumentoPagamento(database);
      }

      public static DocumentoPagamentoList GetAll()
      {
         DocumentoPagamentoList l = new DocumentoPagamentoList( Sige3AppBase.Database);
         l.SelectAll();
         return l;
      }

      public static DocumentoPagamentoList GetByDocumento(Documentos.Documento documento)
      {
         DocumentoPagamentoList l = new DocumentoPagamentoList(Sige3AppBase.Database);

         l.SelectByrefDocumento(documento.ID);
         return l;
      }

      public static DocumentoPagamentoList GetByModoPagamento(Documentos.ModoPagamento modo)
      {
         DocumentoPagamentoList l = new DocumentoPagamentoList(Sige3AppBase.Database);
         l.SelectByrefModoPagamento(modo.ID);
         return l;
      }

        /// <summary>
        /// When lista is empty, the document type passes ValidaTipo and payment modes are active in
        /// the accounting parameters, total goes into one default line. The default mode is Senha
        /// for senha documents and Dinheiro otherwise, found by name. For example, an existing
        /// Dinheiro line at 10 with total 5 becomes 15; with no such line, a new line at 5 is added
        /// whose new ModoPagamento carries only the name. In any other case lista's lines are
        /// copied in and total is ignored.
        /// </summary>
        public void AdicionaFC(Documentos.Documento doc, DocumentoPagamentoList lista, decimal total)
        {
            int idx = 0;
            string tipoModo = "";

            if (lista.Count == 0 && ValidaTipo(doc) && MioApplication.SIGE.Params.Contabilidade.ModosPagamentoActivos)
            {
                if (doc.IsSenha())
                {
                    idx = this.FindIndex(p => p.Modo.Nome == MioResources.Senha);
                    tipoModo = MioResources.Senha;
                }
                else
                {
                    idx = this.FindIndex(p => p.Modo.Nome == MioResources.Dinheiro);
                    tipoModo = MioResources.Dinheiro;
                }
                if (idx == -1)
                {
                    Documentos.DocumentoPagamento dp = new Documentos.DocumentoPagamento(Sige3AppBase.Database);
                    dp.Modo = new Documentos.ModoPagamento(Sige3AppBase.Database);
                    dp.Modo.Nome = tipoModo;
                    dp.ValorPago = total;
                    this.Add(dp);
                }
                else
                {
                    this[idx].ValorPago += total;
                }
            }
            else
            {
                // Unmatched incoming lines are added as the same objects after ValorPago is set to
                // their Total, so the caller's items change too. Matched lines instead add their
                // Total to the existing line's ValorPago.
                for (int i = 0; i < lista.Count; i++)
                {
                    idx = IndexOfModoID(lista[i].refModoPagamento);
                    if (idx == -1)
                    {
                        lista[i].ValorPago = lista[i].Total;
                        this.Add(lista[i]);
                    }
                    else
                        this[idx].ValorPago += lista[i].Total;
                }
            }
        }

        /// <summary>
        /// Same merge as AdicionaFC but without the active-modes setting. The default mode is Senha
        /// for senha documents, Cartao for documents that are not factura-recibo, and a fixed
        /// literal mode name for factura-recibo.
        /// </summary>
        public void Adiciona(Documentos.Documento doc, DocumentoPagamentoList lista, decimal total)
        {
            int idx = 0;
            string tipoModo= "";

            if (lista.Count == 0 && ValidaTipo(doc))
            {
                if (doc.IsSenha())
                {
                    idx = this.FindIndex(p => p.Modo.Nome == MioResources.Senha);
                    tipoModo = MioResources.Senha;
                }
                else
                    if (!doc.IsFacturaRecibo)
                    {
                        idx = this.FindIndex(p => p.Modo.Nome == MioResources.Cartao);
                        tipoModo = MioResources.Cartao;
                    }
                    else
                    {
                        idx = this.FindIndex(p => p.Modo.Nome == "N\xE3o definido");
                        tipoModo = "N\xE3o definido";
                    }

                if (idx == -1)
                {
                    Documentos.DocumentoPagamento dp = new Documentos.DocumentoPagamento(Sige3AppBase.Database);
                    dp.Modo = new Documentos.ModoPagamento(Sige3AppBase.Database);
                    dp.Modo.Nome = tipoModo;
                    dp.ValorPago = total;
                    this.Add(dp);
                }
                else
                {
                    this[idx].ValorPago += total;
                }
            }
            else
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    idx = IndexOfModoID(lista[i].refModoPagamento);
                    if (idx == -1)
                    {
                        lista[i].ValorPago = lista[i].Total;
                        this.Add(lista[i]);
                    }
                    else
                        this[idx].ValorPago += lista[i].Total;
                }
            }
        }

        /// <summary>
        /// Lists the document types for which an empty incoming list produces a default line. Every
        /// other type returns false, so the merge falls to copying lista, which adds nothing when
        /// it is empty.
        /// </summary>
        private bool ValidaTipo(Documentos.Documento doc)
        {
            switch (doc.TipoDocumentoTipo)
            {
                case (QuabeLor.Types.Enums2.TiposDocumento)(-35):
                case (QuabeLor.Types.Enums2.TiposDocumento)(-12):
                case QuabeLor.Types.Enums2.TiposDocumento.EstornoCarregamento:
                case (QuabeLor.Types.Enums2.TiposDocumento)(-6):
                case QuabeLor.Types.Enums2.TiposDocumento.EstornoTicket:
                case (QuabeLor.Types.Enums2.TiposDocumento)(-1):
                case (QuabeLor.Types.Enums2.TiposDocumento)1:
                case QuabeLor.Types.Enums2.TiposDocumento.FacturaReciboTicket:
                case QuabeLor.Types.Enums2.TiposDocumento.ReciboTicket:
                case (QuabeLor.Types.Enums2.TiposDocumento)5:
                case (QuabeLor.Types.Enums2.TiposDocumento)6:
                case QuabeLor.Types.Enums2.TiposDocumento.NotaCredito:
                case QuabeLor.Types.Enums2.TiposDocumento.NotaDebito:
                case QuabeLor.Types.Enums2.TiposDocumento.ReciboCarregamento:
                case (QuabeLor.Types.Enums2.TiposDocumento)12:
                case (QuabeLor.Types.Enums2.TiposDocumento)26:
                case (QuabeLor.Types.Enums2.TiposDocumento)27:
                case (QuabeLor.Types.Enums2.TiposDocumento)34:
                case (QuabeLor.Types.Enums2.TiposDocumento)35:
                case QuabeLor.Types.Enums2.TiposDocumento.CarregamentoSocial:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search by mode id that returns the first matching position, or -1 when none
        /// matches.
        /// </summary>
        private int IndexOfModoID(long id)
        {
            for (int i =0; i < this.Count; i++)
            {
                if (this[i].refModoPagamento == id)
                    return i;
            }
            return -1;

        }

        /// <summary>
        /// Brings the stored payment rows of d in line with this list. Stored rows whose ID is not
        /// found in d.Pagamentos are deleted first. Then every line here is tied to d.ID and saved
        /// by UpdateOrInsert.
        /// </summary>
        public void InsertOrUpdate(Documentos.Documento d)
        {
            DocumentoPagamentoList lst = new DocumentoPagamentoList(Sige3AppBase.Database);
            lst.SelectByrefDocumento(d.DocumentoID);
            foreach (DocumentoPagamento dp in lst)
                if (d.Pagamentos.FindIndex(p => p.ID == dp.ID) == -1)
                    dp.Delete();
            for (int i = 0; i < this.Count; i++)
            {
                this[i].refDocumento = d.ID;
                if (d.IsTipoExtorno())
                {
                    // Reversal documents always store a non-positive delivered amount: 20 and -20
                    // both become -20.
                    this[i].ValorEntregue = -Math.Abs(this[i].ValorEntregue);
                }
                this[i].UpdateOrInsert();
            }
        }

        /// <summary>
        /// Deletes each line's row; the items themselves stay in the list.
        /// </summary>
        internal void DeleteAll()
        {
            for (int i = 0; i < this.Count; i++)
                this[i].Delete();
        }

        /// <summary>
        /// Selects by the invoice-document reference, unlike GetByDocumento, which selects by the
        /// document reference.
        /// </summary>
        internal static DocumentoPagamentoList GetByDocumentoFatura(Documentos.Documento documento)
        {
            DocumentoPagamentoList l = new DocumentoPagamentoList(Sige3AppBase.Database);
            l.SelectRowByrefDocumentoFatura(documento.ID);

            return l;
        }




    }
}
