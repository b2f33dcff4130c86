/*
 * Stores late-payment penalty rules and turns overdue documents into a penalty invoice. Each rule
 * covers a range of overdue days, DiaIni to DiaFim. It is either a percentage of the document
 * total or a fixed amount per day. CanUpdate rejects negative values, inverted ranges and ranges
 * that overlap another stored rule. NecessarioProcessarMulta reports whether any document in a
 * list would be charged; ProcessarMulta builds the penalty document, attaches it to the receipt
 * and can add it as a receipt line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Enums;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Types;
using Compare = QuabeLor.Strings.MioValidateResources.ValidadeCompare;
using Date = QuabeLor.Strings.MioValidateResources.ValidateDate;
using Layout = QuabeLor.Strings.MioResources;
using Layout2 = QuabeLor.Strings.MioValidateResources;
using QuabeLor.Business.Produtos;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Licences;

namespace QuabeLor.Business.Documentos.MultasFaturacao
{
    public class MultaFaturacao : tblMultaFaturacao
    {
        /// <summary>
        /// Holds the last validation result; set by CanUpdate and CanDelete and read by NoError and
        /// ErrorMsg.
        /// </summary>
        public Errors Error;

        public MultaFaturacao(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-typed fields are shared with the
        /// original.
        /// </summary>
        public MultaFaturacao Clone()
        {
            return (MultaFaturacao)MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Valor:
                    return QuabeLor.Strings.MioResources.Tem_de_introduzir_um_valor_de_percentagem;
                case Errors.DiaIniMaiorFim:
                    return QuabeLor.Strings.MioResources.DiaIni_Maior_DiaFim;
                case Errors.Superposicao:
                    return QuabeLor.Strings.MioResources.Existe_sobreposicao_de_datas;
                // Errors.none maps to an empty message.
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        /// <summary>
        /// Each check runs only while NoError still holds, so Error reports just the first failing
        /// cause.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            // A value of zero passes; only negative values fail.
            if (NoError && Valor < 0) Error = Errors.Valor;

            if (NoError && DiaIni > DiaFim) Error = Errors.DiaIniMaiorFim;

            if (NoError && Superposicao()) Error = Errors.Superposicao;

            return Error == Errors.none;
        }

        /// <summary>
        /// Two day ranges overlap when this rule contains the other's start, lies inside it, or
        /// contains its end. Bounds are inclusive: 1–10 and 10–20 overlap at day 10, while 1–10 and
        /// 11–20 do not. The stored row with this rule's own ID is skipped.
        /// </summary>
        private bool Superposicao()
        {
            MultaFaturacaoList list = MultaFaturacaoList.SelectAll(Sige3AppBase.Database);
            if (list.Count == 0) return false;
            for (int i = 0; i < list.Count; i++)
            {
                if (ID != list[i].ID)
                {
                    if ((DiaIni <= list[i].DiaIni && DiaFim >= list[i].DiaIni) || (DiaIni >= list[i].DiaIni && DiaFim <= list[i].DiaFim) || (DiaIni <= list[i].DiaFim && DiaFim >= list[i].DiaFim))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletion is never blocked.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return Error == Errors.none;
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public static MultaFaturacao GetByID(Sige3Database db, long ID)
        {
            MultaFaturacao item = new MultaFaturacao(db);
            if (!item.Select(ID)) return null; else return item;
        }

        /// <summary>
        /// Percentage rules are shown with a percent sign and fixed rules with a euro sign, after
        /// MioConv.ToStr formats the number.
        /// </summary>
        public string ValorAsString
        {
            get
            {
                if (Tipo == MultaFaturacaoTipos.Percentagem) return QuabeLor.MioConv.ToStr(Valor) + "%";
                else return QuabeLor.MioConv.ToStr(Valor) + "€";
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new MultaFaturacaoList(Database);
        }

        /// <summary>
        /// Exposes the base row's integer Tipo as MultaFaturacaoTipos; the cast does not check that
        /// the stored number is a defined member.
        /// </summary>
        public MultaFaturacaoTipos Tipo
        {
            get { return (MultaFaturacaoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public override string DisplayName
        {
            get
            {
                return Valor.ToString();
            }
        }

        public enum Errors
        {
            none,
            Valor,
            DiaIniMaiorFim,
            Superposicao
        }

        /// <summary>
        /// Recebe lista para processar faturação de multa, o documento de multa gerado fica associado ao recibo mencionado no parametro recibo
        /// </summary>
        public static void ProcessarMulta(List<Documento> lista, Documento recibo, bool pagatudo, DocumentoLinhaList linhas = null)
        {
            // Nothing is created when no penalty series is configured for the receipt date.
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(recibo.Data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.FacturacaoMultas, null);
            if (serie == null) return;

            // The penalty document is issued to the receipt's party and copies its name, address,
            // tax number, user, cost centre and user class.
            Documento doc = new Documento(Sige3AppBase.Database);
            doc.FillTerceiro(serie, recibo.Data, recibo.Terceiro);
            doc.Nome = recibo.Nome;
            doc.Morada = recibo.Morada;
            doc.NIF = recibo.NIF;
            doc.refUtilizador = recibo.refUtilizador;
            doc.refCentroCusto = recibo.refCentroCusto;
            doc.refUtilizadorClasse = recibo.refUtilizadorClasse;

            foreach (Documento item in lista)
            {
                decimal multa = 0;
                // Only documents whose due date is strictly before the receipt date are charged; a
                // document due on the receipt date has no penalty. Credit notes and other
                // reversals are never charged.
                if (item.DataVencimento.Date < recibo.Data.Date && !item.IsExtorno())
                {
                    int dias = item.DiasJurosMora;

                    MultaFaturacaoList multas = MultaFaturacaoList.SelectByDias(dias);
                    if (multas.Count > 0)
                    {
                        string descr = "";

                        switch (multas.FirstOrDefault().Tipo)
                        {
                            case MultaFaturacaoTipos.Percentagem:
                                // Example: a total of 200 with a 5 percent rule gives 200 * 5 /
                                // 100 = 10.
                                multa = (item.Total * (decimal)multas[0].Valor) / 100;
                                descr = Layout.NumeroDias + ": " + dias.ToString() + ", " + Layout.PercentagemDeMulta + ": " + multas[0].ValorAsString;
                                break;
                            case MultaFaturacaoTipos.Valor:
                                // Example: a rule of 2 per day at 15 days gives 30.
                                multa = (decimal)multas[0].Valor * dias;
                                descr = Layout.NumeroDias + ": " + dias.ToString() + ", " + Layout.ValorMultaPorDia + ": " + multas[0].ValorAsString;
                                break;
                            default:
                                multa = 0;
                                break;
                        }
                        // Region 3 uses a different fixed text for the reference line.
                        if (Licenca.Regiao == 3)
                        {
                            doc.Linhas.AddTexto("Rectificação de " + item.Descricao);
                        }
                        else doc.Linhas.AddTexto(Layout.Referente_a_fatura + " " + item.Descricao);
                        // A percentage penalty becomes one unit priced at the computed amount. A
                        // per-day penalty becomes dias units at the daily value. Either way the
                        // line total equals multa.
                        if (multas[0].Tipo == MultaFaturacaoTipos.Percentagem)
                            doc.Linhas.AddNormal(MioApplication.SIGE.Facturacao.Params.FacturaProdutoMulta, 1, new PrecoProduto(multa, 0));
                        else doc.Linhas.AddNormal(MioApplication.SIGE.Facturacao.Params.FacturaProdutoMulta, dias, new PrecoProduto((decimal)multas[0].Valor, 0));

                        // Each charged document adds three lines: a reference text, the penalty
                        // line, and a text giving the days and the rate.
                        doc.Linhas.AddTexto(descr);
                    }
                }
            }
            // When no document was charged, the receipt is left untouched and the new document is
            // discarded.
            if (doc.Linhas.Count == 0) return;

            recibo.DocumentoMulta = doc;

            // With pagatudo, the penalty's total with VAT becomes a receipt line, added to the
            // receipt itself or to the supplied list.
            if (pagatudo)
            {
                if (linhas == null)
                {
                    recibo.Linhas.AddRecibo(doc, doc.Totais.Total1ComIva);
                }
                else
                {
                    linhas.AddRecibo(doc, doc.Totais.Total1ComIva);
                    // In the supplied list, the first line is pointed back at the receipt.
                    linhas[0].Documento = recibo;
                }
            }
        }

        /// <summary>
        /// Returns false when no penalty product is configured. Otherwise it returns true as soon
        /// as one overdue simple invoice or debit note has a rule for its day count.
        /// </summary>
        public static bool NecessarioProcessarMulta(List<Documento> lista, DateTime data)
        {
            if (MioApplication.SIGE.Facturacao.Params.FacturaProdutoMulta == null || MioApplication.SIGE.Facturacao.Params.FacturaProdutoMulta.ProdutoID == 0) return false;
            foreach (Documento item in lista)
            {
                if (item.DataVencimento.Date < data.Date && (item.TipoDocumentoTipo == TiposDocumento.FaturaSimples || item.TipoDocumentoTipo == TiposDocumento.NotaDebito))
                {
                    // The count is whole calendar days with time of day ignored; for example, due
                    // on the 1st and checked on the 11th gives 10.
                    int dias = (int)(data.Date - item.DataVencimento.Date).TotalDays;

                    MultaFaturacaoList multas = MultaFaturacaoList.SelectByDias(dias);
                    if (multas.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
