/*
 * Reads a direct-debit return file in one of two forms and turns its records into a
 * DDProcessamentoRetornoList for the caller. ProcessarRetorno reads a line file through
 * FileRetorno, checks the trailer count, then inside a transaction stores a Retorno processamento
 * row, the header, every data line and the footer, and maps the stored lines to results.
 * ProcessarSEPA parses an XML status report, finds the DebitosDirectosSEPA it answers by original
 * message id, attaches the raw XML and maps each transaction status. Both return their list as the
 * object of an OK Result.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;
using System.IO;
using QuabeLor.Business.SEPAS;
using QuabeLor.Business.SEPAS.Receive;
using QuabeLor.Applications;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDProcessamentoRetorno
    {
        public DDProcessamentoRetorno()
        {
        }

        /// <summary>
        /// Takes the last dash-separated part of EndToEndId when there are at least three parts:
        /// "A-B-123" gives 123, while "A-123" and "A-B-x" give 0.
        /// </summary>
        public long DDUtilizadorID
        {
            get
            {
                string[] spl = EndToEndId.Split(Convert.ToChar("-"));

                if (spl.Length < 3)
                    return 0;

                long ID;
                if (long.TryParse(spl[spl.Length - 1], out ID) == true)
                    return ID;

                return 0;
            }
        }

        /// <summary>
        /// Only the exact status "0000" counts as OK.
        /// </summary>
        public bool IsOKConta()
        {
            if (SituacaoConta != "0000")
                return false;

            return true;
        }

        /// <summary>
        /// OK needs an empty Erro and a non-empty AutorizacaoDebito.
        /// </summary>
        public bool IsOK()
        {
            if (!string.IsNullOrEmpty(Erro) || string.IsNullOrEmpty(AutorizacaoDebito))
                return false;

            return true;
        }

        public string Nome { get; set; }

        public int Linha { get; set; }

        public string Erro { get; set; }

        public string AutorizacaoDebito { get; set; }

        public decimal Montante { get; set; }

        public string SituacaoConta { get; set; }

        public string EndToEndId { get; set; }

        public string IBAN { get; set; }

        #region as string

        public string SituacaoContaAsStr
        {
            get { return SituacaoConta.ToString(); }
        }

        #endregion as string
    }

    public class DDProcessamentoRetornoList : List<DDProcessamentoRetorno>
    {
        public DDProcessamentoRetornoList() : base()
        {
        }

        /// <summary>
        /// Read failures, a missing header or trailer, and a file with no data lines return errors
        /// before any transaction opens.
        /// </summary>
        public static Result ProcessarRetorno(string caminho)
        {
            FileRetorno file = null;
            try
            {
                file = new FileRetorno(caminho);
                file.Read();
            }
            catch
            {
                return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroLerFicheiro);
            }

            if (file == null || file.Header == null || file.Trailer == null || file.Dados.Length == 0)
            {
                return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroLerFicheiro);
            }

            // The trailer's TotReg must equal the data line count; a trailer that fails to parse
            // gives -1, which never matches because at least one line exists here. TotReg "3" with
            // three lines passes.
            if (CheckTrailerNumber(file.Trailer) != file.Dados.Length)
                return Result.Error(QuabeLor.Strings.MioResources.FicheiroInvalido);

            DDProcessamento processamento = new DDProcessamento(Sige3AppBase.Database);
            DDMovimentoRetornoList rl = new DDMovimentoRetornoList(Sige3AppBase.Database);

            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                processamento.Data = Sige3AppBase.Now;
                processamento.Tipo = (byte)DDBusiness.TipoProcessamento.Retorno;
                // Name is the Retorno resource, " - " and the current month text.
                processamento.Nome = (QuabeLor.Strings.MioResources.Retorno + " - " + MioConv.MonthToStr(Sige3AppBase.Now.Month));

                if (processamento.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirProcessamento);
                }
                
                DDMovimentoRetorno x;

                DDMovimentoRetornoHeader head = new DDMovimentoRetornoHeader(Sige3AppBase.Database);

                if (head.FromTextLine(file.Header) == false)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroLerFicheiro);
                }

                // The parsed header must pass its own CanUpdate; its message becomes the error.
                if (head.CanUpdate() == false)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(head.ErrorMsg());
                }

                head.refDebitoDirectoProcessamento = processamento.ID;
                
                if (head.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirCabecalhoFicheiro);
                }

                // Each line is stored under the new processamento ID and kept in rl, in file
                // order, for ProcessarRecibos.
                for (int i = 0; i < file.Dados.Length; i++)
                {
                    x = new DDMovimentoRetorno(Sige3AppBase.Database);
                    x.FromTextLine(file.Dados[i]);
                    x.refDebitoDirectoProcessamento = processamento.ID;

                    if (x.Insert() <= 0)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirLinhaovimento);
                    }

                    rl.Add(x);
                }

                DDMovimentoRetornoFooter foot = new DDMovimentoRetornoFooter(Sige3AppBase.Database);
                foot.FromTextLine(file.Trailer);
                foot.refDebitoDirectoProcessamento = processamento.ID;
                if (foot.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirTerminacaoFicheiro);
                }

                // ProcessarRecibos only builds objects, so its Result is returned after commit as
                // this method's own.
                Result res = ProcessarRecibos(rl);

                Sige3AppBase.Database.CommitIfStartedByMe(true);

                return res;
            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroProcessarDebitoDirecto);
            }
        }

        /// <summary>
        /// Parses the trailer line with a separate footer object, only to read TotReg.
        /// </summary>
        private static int CheckTrailerNumber(string linha)
        {
            DDMovimentoRetornoFooter x = new DDMovimentoRetornoFooter(Sige3AppBase.Database);
            if (x.FromTextLine(linha) == false)
                return -1;

            return MioConv.ToInt(x.TotReg);
        }

        #region recibos

        /// <summary>
        /// Builds one result per stored line: Linha starts at 2 and rises by one, RefTransferencia
        /// serves as AutorizacaoDebito, and a SituacaoConta other than "0000" gets its text from
        /// DDBusiness.getStringSituacaoConta.
        /// </summary>
        private static Result ProcessarRecibos(DDMovimentoRetornoList rl)
        {
            int linha = 2;
            DDProcessamentoRetornoList dpl = new DDProcessamentoRetornoList();
            DDProcessamentoRetorno dpr;

            foreach (DDMovimentoRetorno mr in rl)
            {
                dpr = new DDProcessamentoRetorno();
                dpr.Linha = linha;
                dpr.SituacaoConta = mr.SituacaoConta;
                dpr.AutorizacaoDebito = mr.RefTransferencia;
                dpr.Montante = mr.Importancia;

                if (dpr.SituacaoConta != "0000")
                    dpr.Erro = DDBusiness.getStringSituacaoConta(dpr.SituacaoConta);
                else
                    dpr.Erro = "";

                dpl.Add(dpr);
                linha++;
            }

            return Result.NewOk((object)dpl);
        }

        private static Result ProcessarRecibosSEPA(QuabeLor.Business.SEPAS.Receive.Document rl, DebitosDirectosSEPA sepa)
        {
            
            DDProcessamentoRetornoInfo info = new DDProcessamentoRetornoInfo();
            int linha = 2;
            DDProcessamentoRetornoList dpl = new DDProcessamentoRetornoList();
            DDProcessamentoRetorno dpr;

            foreach (QuabeLor.Business.SEPAS.TxInfAndSts mr in rl.CstmrPmtStsRpt.OrgnlPmtInfAndSts.TxInfAndSts)
            {
                dpr = new DDProcessamentoRetorno();
                dpr.Linha = linha;

                // The reason code comes from Cd when present, else from the Prtry value.
                if (mr.StsRsnInf.Rsn.Cd != null)
                    dpr.SituacaoConta = mr.StsRsnInf.Rsn.Cd;
                else
                    dpr.SituacaoConta = mr.StsRsnInf.Rsn.Prtry;

                dpr.EndToEndId = mr.OrgnlEndToEndId;
                dpr.IBAN = mr.OrgnlTxRef.DbtrAcct.Id.IBAN;
                dpr.AutorizacaoDebito = mr.OrgnlTxRef.MndtRltdInf.MndtId;
                // The amount text is aligned to the current regional decimal symbol before
                // MioConv.ToDecimal: with ',' as symbol "12.50" becomes "12,50", with '.' "12,50"
                // becomes "12.50", and any other symbol leaves it unchanged.
                string amount = mr.OrgnlTxRef.Amt.InstdAmt.Name;


                if (QuabeLor.Regional.RegionalSettings.SelectedLanguage.Settings.DecimalSymbol[0] == '.')
                    amount = amount.Replace(',', '.');
                else if (QuabeLor.Regional.RegionalSettings.SelectedLanguage.Settings.DecimalSymbol[0] == ',')
                    amount = amount.Replace('.', ',');

                dpr.Montante = MioConv.ToDecimal(amount);
                dpr.Nome = mr.OrgnlTxRef.Dbtr.Nm;

                if (dpr.SituacaoConta != "0000")
                    dpr.Erro = DDBusiness.getStringSituacaoConta(dpr.SituacaoConta);
                else
                    dpr.Erro = "";

                dpl.Add(dpr);
                linha++;
            }

            // The caller gets both the matched SEPA record and the list through
            // DDProcessamentoRetornoInfo.
            info.Sepa = sepa;
            info.Lista = dpl;

            return Result.NewOk((object)info);
        }

        /// <summary>
        /// Any exception, from parsing, lookup or file reading, returns Result.Error carrying that
        /// exception.
        /// </summary>
        public static Result ProcessarSEPA(string caminho)
        {
            try
            {
                QuabeLor.Business.SEPAS.Receive.Document rl = SEPA.GetFromFile(caminho);
                if (rl == null)
                    return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroProcessarDebitoDirecto);

                // The report's OrgnlMsgId links back to the sent file; no match logs and returns
                // an error.
                DebitosDirectosSEPA sepa = DebitosDirectosSEPAList.GetByFicheiroID(rl.CstmrPmtStsRpt.OrgnlGrpInfAndSts.OrgnlMsgId);
                
                if (sepa == null)
                {
                    MioApplicationBase.Log("Não existe SEPA");
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirProcessamento);
                }
                
                // The file is read a second time as raw text; the XML is set on sepa in memory and
                // travels with it in the result.
                string xml = File.ReadAllText(caminho);
                if (string.IsNullOrEmpty(xml))
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirProcessamento);

                sepa.FicheiroRetorno = xml;

                return ProcessarRecibosSEPA(rl, sepa);

            }
            catch (Exception e)
            {
                return Result.Error(e);
            }
        }

        #endregion recibos
    }
}
