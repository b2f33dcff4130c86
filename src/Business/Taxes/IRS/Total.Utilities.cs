/*
 * Sums the IRS-relevant amount of a user's or a third party's documents in a period. Both entry
 * points load the documents for the period and pass them to GetByDocumentos. GetByDocumentos adds,
 * for each document, the signed totals that AddLine returns for its lines. While a document still
 * has a non-zero ValorFalta, that sum is capped by the paid value. The IRSTipo argument picks meal
 * lines, service lines or both, and lines of any other IRS product count for every IRSTipo.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Taxes.IRS
{
    class IRSTotal
    {
        public static decimal GetByUtilizador(Utilizador ut, DatePeriod period, IRSTipo tipo)
        {
            // A null user or period yields zero rather than throwing.
            if (ut == null) return decimal.Zero;
            if (period == null) return decimal.Zero;

            DocumentoList list = Documentos.DocumentoList.SelectByUtilizadorPeriod(ut.Database, ut, period);
            return GetByDocumentos(list, period, tipo);
        }

        public static decimal GetByTerceiro(Terceiros.Terceiro terceiro, DatePeriod period, IRSTipo tipo)
        {
            if (terceiro == null) return decimal.Zero;
            if (period == null) return decimal.Zero;

            DocumentoList list = Documentos.DocumentoList.SelectByTerceiroPeriod(terceiro.Database, terceiro, period);
            return GetByDocumentos(list, period, tipo);
        }

        public static decimal GetByDocumentos(DocumentoList list, DatePeriod period, IRSTipo tipo)
        {
            if (period == null) return decimal.Zero;
            if (list == null) return decimal.Zero;

            // document holds the sum of the current document and is reset on each pass, so a
            // document that is not confirmed contributes a sum of zero.
            decimal document = 0;
            decimal total = 0;
            foreach (Documento doc in list)
            {
                document = 0;
                if (doc.Status == DocumentoStatus.Confirmado)
                {
                    foreach (DocumentoLinha cLine in doc.Linhas)
                        document += AddLine(doc, cLine, tipo);
                }

                // A document with no ValorFalta counts in full. Otherwise only the smaller of
                // GetPago and the line sum counts, so a line sum of 15 with 8 paid adds 8.
                if (doc.ValorFalta == 0)
                    total += document;
                else
                {
                    total += Math.Min(doc.GetPago(), document);
                }
            }

            return total;
        }

        private static decimal AddLine(Documento doc, DocumentoLinha line, IRSTipo tipo)
        {

            // Lines without a product, or whose product is not marked for IRS, never count.
            if (line.Produto == null || !line.Produto.IRS)
                return decimal.Zero;

            switch (doc.TipoDocumento.Tipo)
            {
                // Invoice-like document types add the line total with IVA. With tipo Refeicao, a
                // meal line of 10 adds 10 while a transport service line of 5 adds nothing; with
                // Ambos, both add.
                case TiposDocumento.LANCHEIRA_FACTURA:
                case TiposDocumento.CONFIRM_INTERNAL_CONSUMPTION:
                case TiposDocumento.DOCUMENTO_FACTURACAO_SOCIAL:
                case TiposDocumento.SAFT_WORK_DOC:
                case TiposDocumento.SAFT_INVOICE_RECEIPT:
                case TiposDocumento.SAFT_ADVANCE_PAYMENT_INVOICE:
                case TiposDocumento.SAFT_SIMPLIFIED_INVOICE:
                    {
                        if (line.Produto != null && line.Produto.Tipo == ProdutoTipos.Refeicao)
                        {
                            if (tipo == IRSTipo.Refeicao || tipo == IRSTipo.Ambos)
                                return line.Total1ComIva;
                        }
                        else if (line.Produto != null &&
                            (line.Produto.Tipo == ProdutoTipos.ServicoManual ||
                            line.Produto.Tipo == ProdutoTipos.ServicoBilhetagem ||
                            line.Produto.Tipo == ProdutoTipos.ServicoTransporte))
                        {
                            if (tipo == IRSTipo.Transportes || tipo == IRSTipo.Ambos)
                                return line.Total1ComIva;
                        }
                        else
                        {
                            // Any other IRS product counts whatever IRSTipo was asked for.
                            return line.Total1ComIva;
                        }
                    } break;
                // Credit and cancellation types follow the same product rules but subtract the
                // line total, so they lower the sum for the period.
                case TiposDocumento.DOCUMENTO_ANULACAO_CREDITOS:
                case TiposDocumento.LANCHEIRA_ANULACAO_PRINCIPAL:
                case TiposDocumento.SAFT_CREDIT_NOTE:

                    {
                        if (line.Produto != null && line.Produto.Tipo == ProdutoTipos.Refeicao)
                        {
                            if (tipo == IRSTipo.Refeicao || tipo == IRSTipo.Ambos)
                                return -(line.Total1ComIva);
                        }
                        else if (line.Produto != null &&
                            (line.Produto.Tipo == ProdutoTipos.ServicoManual ||
                            line.Produto.Tipo == ProdutoTipos.ServicoBilhetagem ||
                            line.Produto.Tipo == ProdutoTipos.ServicoTransporte))
                        {
                            if (tipo == IRSTipo.Transportes || tipo == IRSTipo.Ambos)
                                return -(line.Total1ComIva);
                        }
                        else
                        {
                            return -(line.Total1ComIva);
                        }
                    } break;
                // Document types not listed here contribute nothing.
                default:
                    break;
            }

            return decimal.Zero;
        }

    }
}
