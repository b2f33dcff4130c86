using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// Settles documents paid through an outside payment gateway (ProxyPay).
    /// </summary>
    public static class APIPagamentos
    {
        /// <summary>
        /// Pays the document whose InvoiceNo is invoiceNo with a receipt by Multibanco of the
        /// amount received, and marks its payment reference as received with the gateway's payment
        /// id. Returns the paid document (also when that payment id was already settled), or null
        /// when there is no such document, nothing is left to pay, or the receipt fails.
        /// </summary>
        public static Documento PagarDocumento(string invoiceNo, decimal valor, string pagamentoID)
        {
            DocumentoMultibanco pago = string.IsNullOrEmpty(pagamentoID) ? null : DocumentoMultibanco.GetByTransactionId(pagamentoID);
            if (pago != null && pago.Estado == MultibancoEstados.Recebido)
                return pago.Documento;

            DocumentoList docs = DocumentoList.SelectByInvoiceNo(Sige3AppBase.Database, invoiceNo);
            if (docs.Count == 0)
                return null;
            Documento factura = docs[0];
            if (factura.ValorFalta <= 0)
                return null;

            DateTime agora = Sige3AppBase.Now;
            DocumentoPagamento pagamento = new DocumentoPagamento(Sige3AppBase.Database);
            pagamento.DataPagamento = agora;
            pagamento.ValorEntregue = valor;
            pagamento.Troco = 0;
            ModoPagamento modo = ModoPagamento.getDefaultMB();
            if (modo != null)
                pagamento.refModoPagamento = modo.ID;

            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                if (!Documento.CreateRecibo(factura, agora, pagamento).IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return null;
                }
                DocumentoMultibanco mb = DocumentoMultibanco.GetByDocumento(factura);
                if (mb != null)
                {
                    mb.TransactionId = pagamentoID;
                    mb.Estado = MultibancoEstados.Recebido;
                    mb.Update();
                }
                Sige3AppBase.Database.CommitIfStartedByMe(true);
                return factura;
            }
            catch (Exception)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                throw;
            }
        }
    }
}
