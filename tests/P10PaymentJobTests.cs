using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores.MB;
using QuabeLor.PlataformaMB;
using QuabeLor.Business;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.ProxyPay;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using Xunit;

namespace QuabeLor.Tests
{
    /// <summary>
    /// P10 payments and banking: Multibanco references, the bank's movement files and ProxyPay,
    /// through the started application (settings saved with ConfigParam.Save, as an operator does).
    /// </summary>
    [Collection("App")]
    public class P10PaymentJobTests
    {
        private static Sige3Database Db { get { return Sige3AppBase.Database; } }

        private static void Set(string chave, string valor)
        {
            BusinessLayer.Config.ConfigParam.Save(null, null, chave, valor, false);
        }

        private static Utilizador NovoUtilizador(string codigo = "")
        {
            var u = new Utilizador(Db) { Nome = "Aluno MB", Codigo = codigo, refRefeitorio = 1, refFeriasPerfil = 1, Tipo = UtilizadorTipos.funcionario };
            u.UtilizadorAnoLectivo.refEscalao = 1;
            Assert.True(u.Insert() > 0, u.ErrorMsg());
            return u;
        }

        private static string Linha(string s) { return s.PadRight(100) + "\r\n"; }

        [Fact]
        public void UpdateReferencia_GivesTheUserACheckedReferenceAndQueuesIt()
        {
            Set("UsaCheckReferencia", "1");
            Set("ReferenciaMBTipo", "1");
            Set("FormatarReferenciaTipo", "5");
            Set("MontanteMaximo", "500");
            Utilizador u = NovoUtilizador("427");

            Assert.True(u.UpdateReferencia());

            MBReferencia r = MBReferenciaList.SelectByUtilizador(Db, u.ID);
            Assert.Equal(9, r.Referencia.Length);
            // Código mode: the user's code padded to five digits, two random digits, two check digits.
            Assert.StartsWith("00427", r.Referencia);
            Assert.Equal(1, long.Parse(r.Referencia) % 97);
            Assert.Equal(500m, r.MontanteMaximo);
            var fila = new MBReferenciaProcessamentoList(Db);
            fila.SelectByNaoProcessadosReferencia(r.Referencia);
            Assert.Equal(QuabeLor.Business.Multibanco.Enums.ReferenciaProcessamentoTipos.Inserir, fila.Single().Tipo);
        }

        private static string Pastas()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "p10mb" + Guid.NewGuid().ToString("N").Substring(0, 8));
            foreach (string d in new[] { "rec", "rej", "err", "errada", "copias", "envio" })
                Directory.CreateDirectory(Path.Combine(raiz, d));
            Set("CaminhoTransferenciasRecepcao", Path.Combine(raiz, "rec"));
            Set("CaminhoTransferenciasRecepcaoRejeicao", Path.Combine(raiz, "rej"));
            Set("CaminhoTransferenciasRecepcaoErros", Path.Combine(raiz, "err"));
            Set("CaminhoTransferenciasRecepcaoErrada", Path.Combine(raiz, "errada"));
            Set("CaminhoCopiasFicheirosTransferencia", Path.Combine(raiz, "copias"));
            Set("CaminhoTransferenciasEnvio", Path.Combine(raiz, "envio"));
            Set("UsaCheckReferencia", "1");
            Set("ReferenciaMBTipo", "2");
            Set("MontanteMaximo", "500");
            return raiz;
        }

        [Fact]
        public void ProcessarClientes_WritesTheQueuedReferencesToTheCustomerFile()
        {
            string raiz = Pastas();
            Set("Entidade", "12345");
            Utilizador u = NovoUtilizador();
            Assert.True(u.UpdateReferencia());
            MBReferencia r = MBReferenciaList.SelectByUtilizador(Db, u.ID);

            var res = new AgendaProcessamentoMB().ProcessarClientes();

            Assert.True(res.IsOK, res.MensagemErro);
            string ficheiro = Directory.GetFiles(Path.Combine(raiz, "envio")).Single();
            string[] linhas = File.ReadAllLines(ficheiro);
            Assert.StartsWith("0AEPS", linhas[0]);
            Assert.Contains(linhas, l => l.Contains(r.Referencia));
            var fila = new MBReferenciaProcessamentoList(Db);
            fila.SelectByReferencia(r.ID);
            Assert.True(fila.Single().refMBProcessamento > 0);
        }

        [Theory]
        [InlineData("12345678", true)]
        [InlineData("87654321", false)]
        public void ProcessarMovimentos_ReadsTheBankFileAndAppliesOrRejectsTheBatch(string destino, bool aceite)
        {
            string raiz = Pastas();
            Set("IdentificacaoInstituicaoOrigem", "12345678");
            Set("SerieCarregamentoMB", "0");
            Utilizador u = NovoUtilizador();
            Assert.True(u.UpdateReferencia());
            string referencia = MBReferenciaList.SelectByUtilizador(Db, u.ID).Referencia;

            // The file must follow the last one received: the day after every file, serial 1.
            var ficheiros = MBMovimentoHeaderList.SelectAll(Db);
            DateTime dia = ficheiros.Count > 0 ? ficheiros.Max(f => f.FicheiroData).AddDays(1) : Sige3AppBase.Now.Date;
            string id = dia.ToString("yyyyMMdd") + "1", hora = dia.ToString("yyyyMMdd") + "1030";
            File.WriteAllText(Path.Combine(raiz, "rec", id + ".MEPS"),
                Linha("0MEPS00000001" + destino + id + id + "12345978000001")
                + Linha("1000001" + "00000001" + hora + "0000002500" + "00000A0" + "0000000001" + "00001" + "LISBOA".PadRight(15) + referencia + "10" + "000000000001")
                + Linha("1000001" + "00000002" + hora + "0000001000" + "00000A0" + "0000000001" + "00002" + "LISBOA".PadRight(15) + "000000000" + "10" + "000000000002")
                + Linha("9" + "00000002" + "3500".PadLeft(17, '0') + "".PadLeft(24, '0')));

            MBProcessamentoResults r = new AgendaProcessamentoMB().ProcessarMovimentos();

            Assert.True(File.Exists(Path.Combine(raiz, "copias", id + ".MEPS")));
            var cab = new MBMovimentoHeaderList(Db);
            cab.SelectRowByIDFicheiro(id);
            if (!aceite)
            {
                // An unknown destination institution rolls the whole file back.
                Assert.Equal(QuabeLor.Business.Multibanco.Enums.MBResults.ErroMovimentos, r.Result);
                Assert.Empty(cab);
                return;
            }
            Assert.True(r.IsOK, r.MensagemErro);
            Assert.False(File.Exists(Path.Combine(raiz, "rec", id + ".MEPS")));
            var movs = new MBMovimentoList(Db);
            movs.SelectByMBProcessamento(cab.Single().refMBProcessamento);
            Assert.Equal(new[] { 25m, 10m }, movs.OrderBy(m => m.ID).Select(m => m.MontantePago));
            // No top-up series: the user's payment is an error; an unknown reference too.
            var erros = new MBMovimentoErroList(Db);
            erros.SelectAll();
            Assert.Equal(2, erros.Count(e => movs.Any(m => m.ID == e.refMBMovimentoID)));
        }

        [Fact]
        public void ProxyPay_RegistersAReferenceAndAcknowledgesOnlySettledPayments()
        {
            using (var servidor = new global::ProxyPay.ProxyPayServer("chave-p10", 10123))
            {
                Set("ServidorMB", servidor.Url);
                Set("MBPassword", "chave-p10");

                Result r = ProxyPayAPI.RegistarPagamento("Cliente", "", "", "", "912345678", "a@b.pt", "K1", 12.5m, new DateTime(2030, 1, 31), "FT P10/" + Guid.NewGuid().ToString("N"));

                Assert.True(r.Ok, r.Message);
                ProxyReference referencia = ((ProxyReferenceResponse)r.Dados).reference;
                Assert.Equal(9, referencia.number.Length);
                Assert.Equal((10123L, 12.5m, new DateTime(2030, 1, 31)), (referencia.entity_id, referencia.amount, referencia.expiry_date));

                Assert.NotNull(servidor.Pagar(referencia.number, 12.5m));
                ProxyPayAPI.ProcessarPagamentos();
                // No document has that invoice number: the payment is not acknowledged.
                Assert.Equal(1, servidor.PagamentosPendentes);

                // A payment already settled on a document is acknowledged without a second receipt.
                string pago = servidor.Pagar(referencia.number, 12.5m);
                var doc = new QuabeLor.Business.Documentos.Documento(Db);
                long docid = doc.InsertRow();
                var mb = new QuabeLor.Business.Documentos.DocumentoMultibanco(Db) { refDocumento = docid, TransactionId = pago, Estado = QuabeLor.Business.Documentos.MultibancoEstados.Recebido, Valor = 12.5m };
                Assert.True(mb.Insert() > 0);
                ProxyPayAPI.ProcessarPagamentos();
                Assert.Equal(1, servidor.PagamentosPendentes);
            }
        }

        /// <summary>A document row to issue a payment reference for (RegistarFactura reads its id and name).</summary>
        private static Documento NovoDocumento()
        {
            var d = new Documento(Db) { Nome = "Cliente P10" };
            Assert.True(d.InsertRow() > 0);
            return d;
        }

        private static DocumentoMultibanco Referencia(Documento d)
        {
            var l = new DocumentoMultibancoList(Db);
            l.SelectRowByDocumento(d.DocumentoID);
            return l.SingleOrDefault();
        }

        [Fact]
        public void Plataforma_RegistersTheUserAndIssuesADocumentsReference()
        {
            using (var plataforma = new Stubs.PlataformaMB.PlataformaServer("chave-plc", "10999"))
            {
                Set("ServidorMB", plataforma.Url);
                Set("MBPassword", "chave-plc");
                Set("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.Multibanco).ToString());
                Utilizador u = NovoUtilizador();

                Result r = PlataformaCarregamento.RegistarUtilizador("Pai", "Rua 1", "Lisboa", "1000-001", "123", "pai@example.pt", u.ID);
                Assert.True(r.Ok, r.Message);
                Assert.Equal(QuabeLor.Strings.MioResources.UtilizadorInvalido, PlataformaCarregamento.RegistarUtilizador("X", "", "", "", "", "", -1).Message);
                ReferenciaUtilizador ru = ReferenciaUtilizadorList.GetByUtilizadorID(u.ID).Single();
                Assert.Equal(("10999", 9, 1m, "999999990", 1L), (ru.Entidade, ru.Referencia.Length, ru.MontanteMinimo, ru.NIFCliente, ru.Activa));

                // Paid at a cash machine: the platform lists it among the user's movements.
                Assert.NotNull(plataforma.Pagar(ru.Referencia, 20m));
                Assert.Single((MovimentosResponseList)PlataformaCarregamento.GetListaMovimentosByUser(u.ID).Dados);

                // A document's reference of its amount; a validity already past is refused before the platform.
                Documento doc = NovoDocumento(), velho = NovoDocumento();
                Assert.True(DocumentoMultibanco.RegistarFactura(doc, 12.5m, Sige3AppBase.Now.AddDays(10)).Ok);
                Assert.Equal("Validade de pagamento inválida", DocumentoMultibanco.RegistarFactura(velho, 12.5m, Sige3AppBase.Now.AddDays(-1)).Message);
                DocumentoMultibanco mb = Referencia(doc);
                Assert.Equal(("10999", 12.5m, MultibancoEstados.Emitido), (mb.Entidade, mb.Valor, mb.Estado));
                Assert.NotNull(plataforma.Pagar(mb.Referencia, 12.5m));
                Assert.Null(Referencia(velho));
            }
        }

        [Fact]
        public void SIBS_GatewayGivesTheDocumentsReferenceOrRefusesTheSignIn()
        {
            var conta = new NameValueCollection(ConfigurationManager.AppSettings) { { "SIBSGatewayEntityId", "8ac7a4" }, { "SIBSGatewayAuthorizationToken", "token-p10" } };
            using (var gateway = new Stubs.SIBS.SibsGateway(conta, TextWriter.Null))
            {
                Set("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.SIBS).ToString());
                Set("SIBSGatewayEntityId", "8ac7a4");
                Set("SIBSGatewayAuthorizationToken", "token-p10");
                Set("SIBSEntidade", "21800");
                Documento doc = NovoDocumento(), recusado = NovoDocumento();

                Result r = DocumentoMultibanco.RegistarFactura(doc, 30m, Sige3AppBase.Now.AddDays(5));

                Assert.True(r.Ok, r.Message);
                DocumentoMultibanco mb = Referencia(doc);
                Assert.Equal(("21800", 9, 32, 30m), (mb.Entidade, mb.Referencia.Length, mb.TransactionId.Length, mb.Valor));
                Assert.Equal(mb.ID, DocumentoMultibanco.GetByTransactionId(mb.TransactionId).ID);
                Assert.True(gateway.Pagar(mb.Referencia, 30m));

                Set("SIBSGatewayAuthorizationToken", "outro");
                Assert.Equal("invalid authentication information", DocumentoMultibanco.RegistarFactura(recusado, 30m, Sige3AppBase.Now.AddDays(5)).Message);
                Assert.Null(Referencia(recusado));
            }
        }

        [Fact]
        public void MeoWallet_GivesTheDocumentsReference()
        {
            using (var wallet = new Stubs.MeoWallet.WalletServer("chave-wallet", "11604"))
            {
                Set("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.PTPay).ToString());
                Set("WalletBaseUrl", wallet.Url);
                Set("WalletApiKey", "chave-wallet");
                Documento doc = NovoDocumento(), velho = NovoDocumento();

                Assert.True(DocumentoMultibanco.RegistarFactura(doc, 8.75m, Sige3AppBase.Now.AddDays(3)).Ok);
                Assert.Equal("Validade de pagamento inválida", DocumentoMultibanco.RegistarFactura(velho, 8.75m, Sige3AppBase.Now).Message);

                DocumentoMultibanco mb = Referencia(doc);
                Assert.Equal(("11604", 8.75m), (mb.Entidade, mb.Valor));
                Assert.Equal(doc.DocumentoID.ToString(), wallet.Documento(mb.Referencia));
                Assert.True(wallet.Pagar(mb.Referencia, 8.75m));
                Assert.Null(Referencia(velho));
            }
        }
    }
}
