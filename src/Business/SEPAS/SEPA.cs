/*
 * Writes and reads SEPA direct-debit XML. GerarFile keeps the clients with something to collect
 * and builds one pain.008 payment block with one transaction per client. It writes the result as
 * UTF-8 without a byte-order mark and then records the file and each client's amount in the
 * database. The generated message id also serves as PmtInfId and as the prefix of every
 * EndToEndId. GetFromFile reads a pain.002 report by local element names through the null-tolerant
 * helpers Filho and Texto, while Valor, Iban, Texto and Agente normalise what is written.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using QuabeLor.Business.DebitosDirectos;
using QuabeLor.Business.SEPAS.Receive;
using QuabeLor.DebitosDirectos.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.SEPAS
{
    /// <summary>
    /// SEPA direct debits: writes the collection file for the bank (pain.008) and reads the
    /// bank's status report (pain.002).
    /// </summary>
    public class SEPA
    {
        /// <summary>
        /// Namespace of every element GerarFile writes; GetFromFile ignores namespaces and matches
        /// local names only.
        /// </summary>
        private const string Pain008 = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02";

        /// <summary>
        /// Writes the collection of each client's SaldoToSend, due on dataCobranca, to the file
        /// caminho, and records the file and its
        /// clients (DebitosDirectosSEPA, DebitosDirectosSEPACliente) under the message id the
        /// bank's report will quote. primeiraCobranca marks first collections of the mandates
        /// (FRST) instead of recurring ones (RCUR). False when there is nothing to collect or
        /// anything fails.
        /// </summary>
        public bool GerarFile(long processamentoID, DateTime dataCobranca, string caminho, ConfigDebitoDirecto config, DDUtilizadorList clientes, string nome, bool primeiraCobranca)
        {
            // A missing config or client list gives false before any file is written or any row is
            // inserted.
            if (config == null || clientes == null)
                return false;
            // Only a positive SaldoToSend is collected; clients with zero or negative balances
            // stay out of the transactions, the counts and the totals.
            var cobrar = clientes.Cast<DDUtilizador>().Where(c => c.SaldoToSend > 0).ToList();
            if (cobrar.Count == 0)
                return false;

            DateTime agora = Sige3AppBase.Now;
            // processamentoID 12 gives DD12 followed by the 14 digits of agora as yyyyMMddHHmmss;
            // it is stored as FicheiroID and is the MsgId that the bank's report quotes as
            // OrgnlMsgId.
            string msgId = "DD" + processamentoID + agora.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            decimal total = cobrar.Sum(c => c.SaldoToSend);
            // The current entity's name is the creditor when one is set; the nome argument is only
            // the fallback.
            string credor = Sige3AppBase.Database.EntidadeActual != null ? Sige3AppBase.Database.EntidadeActual.Nome : nome;
            XNamespace ns = Pain008;

            // A single payment block carries all the transactions, so its NbOfTxs and CtrlSum
            // equal those of the group header; the creditor agent gets no BIC, so Agente writes
            // NOTPROVIDED.
            XElement pagamento = new XElement(ns + "PmtInf",
                new XElement(ns + "PmtInfId", msgId),
                new XElement(ns + "PmtMtd", "DD"),
                new XElement(ns + "NbOfTxs", cobrar.Count),
                new XElement(ns + "CtrlSum", Valor(total)),
                new XElement(ns + "PmtTpInf",
                    new XElement(ns + "SvcLvl", new XElement(ns + "Cd", "SEPA")),
                    new XElement(ns + "LclInstrm", new XElement(ns + "Cd", "CORE")),
                    new XElement(ns + "SeqTp", primeiraCobranca ? "FRST" : "RCUR")),
                new XElement(ns + "ReqdColltnDt", dataCobranca.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XElement(ns + "Cdtr", new XElement(ns + "Nm", Texto(credor, 70))),
                new XElement(ns + "CdtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", Iban(config.NIB)))),
                Agente(ns, "CdtrAgt", null),
                new XElement(ns + "CdtrSchmeId", new XElement(ns + "Id", new XElement(ns + "PrvtId", new XElement(ns + "Othr",
                    new XElement(ns + "Id", config.CodEntidadeCredora),
                    new XElement(ns + "SchmeNm", new XElement(ns + "Prtry", "SEPA")))))));

            foreach (DDUtilizador c in cobrar)
            {
                // A client without a Terceiro gets an empty debtor name; each EndToEndId is msgId,
                // a dash and refterceiro.
                string devedor = c.Terceiro != null ? c.Terceiro.Nome : "";
                pagamento.Add(new XElement(ns + "DrctDbtTxInf",
                    new XElement(ns + "PmtId", new XElement(ns + "EndToEndId", msgId + "-" + c.refterceiro)),
                    new XElement(ns + "InstdAmt", new XAttribute("Ccy", "EUR"), Valor(c.SaldoToSend)),
                    new XElement(ns + "DrctDbtTx", new XElement(ns + "MndtRltdInf",
                        new XElement(ns + "MndtId", c.ADC),
                        new XElement(ns + "DtOfSgntr", c.ADCData.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))),
                    Agente(ns, "DbtrAgt", c.BIC),
                    new XElement(ns + "Dbtr", new XElement(ns + "Nm", Texto(devedor, 70))),
                    new XElement(ns + "DbtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", Iban(c.NIB))))));
            }

            XDocument xml = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement(ns + "Document",
                    new XElement(ns + "CstmrDrctDbtInitn",
                        new XElement(ns + "GrpHdr",
                            new XElement(ns + "MsgId", msgId),
                            new XElement(ns + "CreDtTm", agora.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                            new XElement(ns + "NbOfTxs", cobrar.Count),
                            new XElement(ns + "CtrlSum", Valor(total)),
                            new XElement(ns + "InitgPty", new XElement(ns + "Nm", Texto(credor, 70)))),
                        pagamento)));

            string texto;
            // Saving through StringWriterUtf8 makes the XML declaration read UTF-8, where a plain
            // StringWriter would declare UTF-16.
            using (StringWriterUtf8 sw = new StringWriterUtf8())
            {
                xml.Save(sw);
                texto = sw.ToString();
            }
            // The same text goes to disk and into Ficheiro; UTF8Encoding(false) leaves out the
            // byte-order mark, and the file is written before any database insert.
            File.WriteAllText(caminho, texto, new UTF8Encoding(false));

            DebitosDirectosSEPA ficheiro = new DebitosDirectosSEPA(Sige3AppBase.Database);
            ficheiro.Data = agora;
            ficheiro.FicheiroID = msgId;
            ficheiro.Ficheiro = texto;
            ficheiro.NTransacoes = cobrar.Count;
            ficheiro.TotalValor = total;
            ficheiro.FicheiroRetorno = "";
            // When the file row's Insert reports no row, the method returns false and inserts no
            // client rows.
            if (ficheiro.Insert() <= 0)
                return false;
            foreach (DDUtilizador c in cobrar)
            {
                DebitosDirectosSEPACliente cliente = new DebitosDirectosSEPACliente(Sige3AppBase.Database);
                // Client rows use ficheiro.ID, which is read only after the file row's Insert.
                cliente.refDDSepa = ficheiro.ID;
                cliente.refTerceiro = c.refterceiro;
                cliente.TotalValor = c.SaldoToSend;
                // Returns false at the first failing client insert, and the remaining clients are
                // not inserted.
                if (cliente.Insert() <= 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a payment status report (pain.002, any version: elements are matched by name);
        /// null when the file has no report.
        /// </summary>
        public static Document GetFromFile(string caminho)
        {
            // XDocument.Load throws on a missing or malformed file; null is returned only when the
            // root has no CstmrPmtStsRpt child.
            XElement raiz = XDocument.Load(caminho).Root;
            XElement rpt = Filho(raiz, "CstmrPmtStsRpt");
            if (rpt == null)
                return null;

            Document doc = new Document();
            // A missing OrgnlGrpInfAndSts leaves OrgnlMsgId null rather than throwing, because
            // Filho and Texto pass null through.
            doc.CstmrPmtStsRpt.OrgnlGrpInfAndSts.OrgnlMsgId = Texto(Filho(rpt, "OrgnlGrpInfAndSts"), "OrgnlMsgId");
            // Descendants searches at any depth, so every TxInfAndSts under the report lands in
            // the one OrgnlPmtInfAndSts list, whatever element it sits in.
            foreach (XElement tx in rpt.Descendants().Where(e => e.Name.LocalName == "TxInfAndSts"))
            {
                TxInfAndSts t = new TxInfAndSts();
                t.OrgnlEndToEndId = Texto(tx, "OrgnlEndToEndId");
                // The chained Filho calls yield null at the first missing level, so a transaction
                // without a reason leaves Cd and Prtry null.
                XElement rsn = Filho(Filho(tx, "StsRsnInf"), "Rsn");
                t.StsRsnInf.Rsn.Cd = Texto(rsn, "Cd");
                t.StsRsnInf.Rsn.Prtry = Texto(rsn, "Prtry");
                XElement orig = Filho(tx, "OrgnlTxRef");
                XElement amt = Filho(Filho(orig, "Amt"), "InstdAmt");
                // A missing amount reads as the text 0 with no currency; otherwise the trimmed
                // text is kept unparsed.
                t.OrgnlTxRef.Amt.InstdAmt.Name = amt == null ? "0" : amt.Value.Trim();
                t.OrgnlTxRef.Amt.InstdAmt.Ccy = amt == null ? null : (string)amt.Attribute("Ccy");
                t.OrgnlTxRef.MndtRltdInf.MndtId = Texto(Filho(orig, "MndtRltdInf"), "MndtId");
                t.OrgnlTxRef.Dbtr.Nm = Texto(Filho(orig, "Dbtr"), "Nm");
                t.OrgnlTxRef.DbtrAcct.Id.IBAN = Texto(Filho(Filho(orig, "DbtrAcct"), "Id"), "IBAN");
                doc.CstmrPmtStsRpt.OrgnlPmtInfAndSts.TxInfAndSts.Add(t);
            }
            return doc;
        }

        private static XElement Filho(XElement e, string nome)
        {
            // Returns the first direct child with that local name, in any namespace; a null parent
            // or no match gives null.
            return e == null ? null : e.Elements().FirstOrDefault(x => x.Name.LocalName == nome);
        }

        private static string Texto(XElement e, string nome)
        {
            XElement f = Filho(e, nome);
            return f == null ? null : f.Value.Trim();
        }

        /// <summary>The bank by its BIC, or NOTPROVIDED (allowed for SEPA payments in the EEA).</summary>
        private static XElement Agente(XNamespace ns, string nome, string bic)
        {
            // A blank or whitespace-only BIC falls back to Othr/Id NOTPROVIDED; a BIC that is
            // given is trimmed.
            XElement id = string.IsNullOrWhiteSpace(bic)
                ? new XElement(ns + "Othr", new XElement(ns + "Id", "NOTPROVIDED"))
                : new XElement(ns + "BIC", bic.Trim());
            return new XElement(ns + nome, new XElement(ns + "FinInstnId", id));
        }

        private static string Valor(decimal v)
        {
            // Math.Round defaults to rounding half to even, so 2.345 becomes 2.34 and 2.355
            // becomes 2.36; InvariantCulture keeps the dot as the decimal separator.
            return Math.Round(v, 2).ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string Iban(string iban)
        {
            // Null becomes an empty string; spaces are removed and letters upper-cased, so "ab12
            // 3456" gives "AB123456".
            return (iban ?? "").Replace(" ", "").ToUpperInvariant();
        }

        private static string Texto(string s, int max)
        {
            s = s ?? "";
            // Null becomes an empty string, and a longer string is cut to its first max
            // characters, so a 75-character name keeps 70.
            return s.Length > max ? s.Substring(0, max) : s;
        }

        /// <summary>A StringWriter that declares UTF-8 in the XML header.</summary>
        private class StringWriterUtf8 : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
