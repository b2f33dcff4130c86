/*
 * Runs the application's payment jobs from start to finish and checks the rows and files they
 * leave. Each test saves settings with Setting and creates users, clients, series and invoices. It
 * then runs a job: reference issue, the customer file, movement, rejection and error files, direct
 * debits, gateway or web-service sync, or Equitrac top-ups. Bank files are fixed-width text built
 * with Linha. They go into folders that Pastas creates under the temp path and saves as the
 * reception and sending settings, so Pastas must run before a file is written. Gateway tests run
 * inside a using block over a local server; most save its Url as the setting the job connects to.
 * New file ids take the day after the latest stored header, so repeated runs on the same data keep
 * getting fresh ids.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.DebitosDirectos;
using QuabeLor.Business.Licences;
using QuabeLor.Business.SectorEquitracs;
using QuabeLor.Business.EquitracCarregamentoPendentes;
using QuabeLor.Business.Terceiros;
using QuabeLor.DebitosDirectos.Data;
using QuabeLor.Business.Utilizadores.MB;
using QuabeLor.PlataformaMB;
using QuabeLor.Business;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.ProxyPay;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Payments and banking: Multibanco references, the bank's movement files and ProxyPay,
    /// through the started application (settings saved with ConfigParam.Save, as an operator does).
    /// </summary>
    [Collection("App")]
    public class PaymentJobTests : JobTest
    {

        /// <summary>
        /// Inserts a staff user with refRefeitorio, refFeriasPerfil and the school-year refEscalao
        /// all set to 1. The test fails with the row's own error message when Insert returns zero
        /// or less. An empty codigo is kept as given; the test that checks a reference built from
        /// the code passes one.
        /// </summary>
        private static Utilizador NovoUtilizador(string codigo = "")
        {
            var u = new Utilizador(Db) { Nome = "Aluno MB", Codigo = codigo, refRefeitorio = 1, refFeriasPerfil = 1, Tipo = UtilizadorTipos.funcionario };
            u.UtilizadorAnoLectivo.refEscalao = 1;
            Assert.True(u.Insert() > 0, u.ErrorMsg());
            return u;
        }

        /// <summary>
        /// Pads a record to 100 characters and ends it with CRLF, the line shape every bank file
        /// here is built from. PadRight never shortens a string, so a record longer than 100 stays
        /// that long; whoever composes one must keep it within width.
        /// </summary>
        private static string Linha(string s) { return s.PadRight(100) + "\r\n"; }

        [Fact]
        public void UpdateReferencia_GivesTheUserACheckedReferenceAndQueuesIt()
        {
            // The reference below is checked against these settings: its shape against the type,
            // format and check-digit ones, and its maximum against MontanteMaximo.
            Setting("UsaCheckReferencia", "1");
            Setting("ReferenciaMBTipo", "1");
            Setting("FormatarReferenciaTipo", "5");
            Setting("MontanteMaximo", "500");
            Utilizador u = NovoUtilizador("427");

            Assert.True(u.UpdateReferencia());

            MBReferencia r = MBReferenciaList.SelectByUtilizador(Db, u.ID);
            Assert.Equal(9, r.Referencia.Length);
            // Código mode: the user's code padded to five digits, two random digits, two check digits.
            Assert.StartsWith("00427", r.Referencia);
            // The two check digits make the whole nine-digit number leave remainder 1 when divided
            // by 97. For example, random digits 12 give 0042712; 4271200 mod 97 is 96, so the
            // check digits are 02, and 004271202 equals 97 × 44033 + 1.
            Assert.Equal(1, long.Parse(r.Referencia) % 97);
            Assert.Equal(500m, r.MontanteMaximo);
            // The new reference must also sit in the processing queue as an unprocessed Inserir
            // entry; this queue is what the customer-file job in the next test consumes.
            var fila = new MBReferenciaProcessamentoList(Db);
            fila.SelectByNaoProcessadosReferencia(r.Referencia);
            Assert.Equal(QuabeLor.Business.Multibanco.Enums.ReferenciaProcessamentoTipos.Inserir, fila.Single().Tipo);
        }

        /// <summary>
        /// Gives one test its own folder tree under the temp path, with eight hex digits from a new
        /// GUID so runs do not share files. It saves every folder path as the setting the jobs
        /// read. It also saves check digits on, reference type 2 and a 500 maximum, so a caller
        /// that needs other values must set them after calling it.
        /// </summary>
        private static string Pastas()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "p10mb" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // rec takes incoming movement files, rej and err incoming rejection and error files,
            // errada files that were put aside, copias copies of read files, and envio outgoing
            // customer files, as the tests below show.
            foreach (string d in new[] { "rec", "rej", "err", "errada", "copias", "envio" })
                Directory.CreateDirectory(Path.Combine(raiz, d));
            Setting("CaminhoTransferenciasRecepcao", Path.Combine(raiz, "rec"));
            Setting("CaminhoTransferenciasRecepcaoRejeicao", Path.Combine(raiz, "rej"));
            Setting("CaminhoTransferenciasRecepcaoErros", Path.Combine(raiz, "err"));
            Setting("CaminhoTransferenciasRecepcaoErrada", Path.Combine(raiz, "errada"));
            Setting("CaminhoCopiasFicheirosTransferencia", Path.Combine(raiz, "copias"));
            Setting("CaminhoTransferenciasEnvio", Path.Combine(raiz, "envio"));
            Setting("UsaCheckReferencia", "1");
            Setting("ReferenciaMBTipo", "2");
            Setting("MontanteMaximo", "500");
            return raiz;
        }

        [Fact]
        public void ProcessarClientes_WritesTheQueuedReferencesToTheCustomerFile()
        {
            // Pastas comes first so that its folder settings, and the Entidade saved after it, are
            // in place before the reference is issued and the job runs.
            string raiz = Pastas();
            Setting("Entidade", "12345");
            Utilizador u = NovoUtilizador();
            Assert.True(u.UpdateReferencia());
            MBReferencia r = MBReferenciaList.SelectByUtilizador(Db, u.ID);

            // The job writes the queued references to a file in the envio folder and links each
            // queue entry to the processing run that wrote it.
            var res = new AgendaProcessamentoMB().ProcessarClientes();

            Assert.True(res.IsOK, res.MensagemErro);
            // Single fails the test if the job wrote no file or more than one; the folder tree is
            // new, so only this run's file can be there.
            string ficheiro = Directory.GetFiles(Path.Combine(raiz, "envio")).Single();
            string[] linhas = File.ReadAllLines(ficheiro);
            Assert.StartsWith("0AEPS", linhas[0]);
            Assert.Contains(linhas, l => l.Contains(r.Referencia));
            var fila = new MBReferenciaProcessamentoList(Db);
            fila.SelectByReferencia(r.ID);
            // A positive refMBProcessamento is how the queue entry shows that it has been written
            // out.
            Assert.True(fila.Single().refMBProcessamento > 0);
        }

        /// <summary>
        /// A bank movement file (MEPS) in the reception folder, to the destination institution, of
        /// payments (reference, amount in cents); it follows the last one received: the day after
        /// every file, serial 1. Returns the file's id.
        /// </summary>
        private static string Movimentos(string raiz, string destino, params (string referencia, int centimos)[] pagamentos)
        {
            // Every movement header stored so far is read, and the date is the day after the
            // latest one, so no earlier file has it; on an empty table today's date is used.
            var ficheiros = MBMovimentoHeaderList.SelectAll(Db);
            DateTime dia = ficheiros.Count > 0 ? ficheiros.Max(f => f.FicheiroData).AddDays(1) : Sige3AppBase.Now.Date;
            // The id is the date as yyyyMMdd followed by serial 1, for example 202403021. Each
            // payment's time stamp is that date followed by 1030.
            string id = dia.ToString("yyyyMMdd") + "1", hora = dia.ToString("yyyyMMdd") + "1030";
            // n numbers the payment records from 1 while Select runs. string.Concat enumerates all
            // the payments before the footer operand is evaluated, so the footer sees the final
            // count.
            int n = 0;
            // Header with the destination institution and the id twice, then one record per
            // payment with its sequence number, time, amount in cents padded to ten digits and
            // reference. The footer gives the record count in eight digits and the summed cents in
            // seventeen. For 2500 and 1000 cents, the footer starts 900000002 and then holds 3500
            // zero-padded to seventeen digits.
            File.WriteAllText(Path.Combine(raiz, "rec", id + ".MEPS"),
                Linha("0MEPS00000001" + destino + id + id + "12345978000001")
                + string.Concat(pagamentos.Select(m => Linha("1000001" + (++n).ToString("00000000") + hora + m.centimos.ToString("0000000000") + "00000A0" + "0000000001" + n.ToString("00000") + "LISBOA".PadRight(15) + m.referencia + "10" + n.ToString("000000000000"))))
                + Linha("9" + n.ToString("00000000") + pagamentos.Sum(m => m.centimos).ToString().PadLeft(17, '0') + "".PadLeft(24, '0')));
            // Callers use the returned id to find the stored header and the copy named after it.
            return id;
        }

        /// <summary>
        /// Looks up the header stored for the file id and returns its processing run's movements in
        /// ID order, the order the tests compare against. When the file was never recorded, the
        /// header list is empty and an empty array comes back.
        /// </summary>
        private static MBMovimento[] MovimentosDoFicheiro(string id)
        {
            var cab = new MBMovimentoHeaderList(Db);
            cab.SelectRowByIDFicheiro(id);
            var movs = new MBMovimentoList(Db);
            if (cab.Count > 0) movs.SelectByMBProcessamento(cab.Single().refMBProcessamento);
            return movs.OrderBy(m => m.ID).ToArray();
        }

        /// <summary>
        /// Loads every movement error row and keeps those whose movement is among the given ones,
        /// so errors left by other tests are ignored. A movement with several error rows appears
        /// once per row.
        /// </summary>
        private static long[] Erros(MBMovimento[] movs)
        {
            var erros = new MBMovimentoErroList(Db);
            erros.SelectAll();
            return erros.Where(e => movs.Any(m => m.ID == e.refMBMovimentoID)).Select(e => e.refMBMovimentoID).ToArray();
        }

        [Theory]
        [InlineData("12345678", true)]
        [InlineData("87654321", false)]
        public void ProcessarMovimentos_ReadsTheBankFileAndAppliesOrRejectsTheBatch(string destino, bool aceite)
        {
            // The destination written into the file is compared with
            // IdentificacaoInstituicaoOrigem: 12345678 matches it, 87654321 does not.
            string raiz = Pastas();
            Setting("IdentificacaoInstituicaoOrigem", "12345678");
            // A payment at a user reference is posted as a top-up, which needs the series,
            // Multibanco payment mode and till that SerieCarregamento prepares.
            Setting("SerieCarregamentoMB", SerieCarregamento().ID.ToString());
            Utilizador u = NovoUtilizador();
            Assert.True(u.UpdateReferencia());
            // Two payments: 2500 cents at the user's reference and 1000 cents at 000000000, which
            // no user has. The accepted run therefore expects paid amounts of 25 and 10 and one
            // error.
            string id = Movimentos(raiz, destino, (MBReferenciaList.SelectByUtilizador(Db, u.ID).Referencia, 2500), ("000000000", 1000));

            MBProcessamentoResults r = new AgendaProcessamentoMB().ProcessarMovimentos();

            // The copy is made whether the file is accepted or rolled back, so it is checked
            // before the branch.
            Assert.True(File.Exists(Path.Combine(raiz, "copias", id + ".MEPS")));
            MBMovimento[] movs = MovimentosDoFicheiro(id);
            if (!aceite)
            {
                // An unknown destination institution rolls the whole file back.
                Assert.Equal(QuabeLor.Business.Multibanco.Enums.MBResults.ErroMovimentos, r.Result);
                Assert.Empty(movs);
                return;
            }
            Assert.True(r.IsOK, r.MensagemErro);
            // An accepted file leaves the reception folder.
            Assert.False(File.Exists(Path.Combine(raiz, "rec", id + ".MEPS")));
            Assert.Equal(new[] { 25m, 10m }, movs.Select(m => m.MontantePago));
            // The user's payment tops up the account (its document on the movement); an unknown reference is an error.
            Assert.Equal(25m, Utilizador.GetByID(u.ID).Conta.SaldoInv);
            Assert.Equal(25m, Documento.GetByID(Db, movs[0].refDocumento).Total);
            Assert.Equal(new[] { movs[1].ID }, Erros(movs));
        }

        /// <summary>An invoice of the client, posted, of one product of that price (and the till its receipt takes the payment into).</summary>
        private static Documento Fatura(Terceiro cliente, decimal valor)
        {
            Conta("PlanoCaixa");
            var produto = NewProduto(valor);
            var fatura = new Documento(Db);
            fatura.FillTerceiro(NewSerie(TiposDocumento.Fatura), Sige3AppBase.Now, cliente);
            // One line of quantity 1 at the product's own price, so the invoice total and what
            // GetPorPagar reports as owing both equal valor until a receipt settles it.
            fatura.Linhas.AddNormal(produto, 1, produto.GetPrecoProduto(null, null, 0));
            Assert.True(fatura.InsertAndIntegrate(true).IsOk());
            return fatura;
        }

        [Fact]
        public void ProcessarMovimentos_PaysTheClientsOpenInvoicesAndCreditsTheRest()
        {
            string raiz = Pastas();
            Setting("IdentificacaoInstituicaoOrigem", "12345678");
            // Receipts for Multibanco payments at client references are issued in this series.
            Setting("SerieReciboMB", NewSerie(TiposDocumento.Recibo).ID.ToString());
            // The credit is a Valor line, as an advance (a credit note takes product lines only).
            Setting("SerieNotaCreditoMB", NewSerie(TiposDocumento.AdiantamentoCliente).ID.ToString());
            Terceiro cliente = NewCliente();
            // The two invoices owe 12.50 and 10.00, or 22.50 together; the payment of 3000 cents
            // below is 30.00.
            Documento a = Fatura(cliente, 12.5m), b = Fatura(cliente, 10m);
            var referencia = new MBReferencia(Db) { Terceiro = cliente, MontanteMaximo = 500 };
            // The reference must be both generated and inserted, so that the movement file names a
            // stored reference of this client.
            Assert.True(referencia.GeraReferencia(true) && referencia.Insert() > 0);
            string id = Movimentos(raiz, "12345678", (referencia.Referencia, 3000));

            Assert.True(new AgendaProcessamentoMB().ProcessarMovimentos().IsOK);

            // One receipt pays both invoices; the 7.50 left over is the client's credit.
            Assert.Equal(new[] { 0m, 0m }, new[] { a, b }.Select(d => Documento.GetByID(Db, d.ID).GetPorPagar()));
            // The single movement's document is the credit, not the receipt.
            MBMovimento mov = MovimentosDoFicheiro(id).Single();
            Documento credito = Documento.GetByID(Db, mov.refDocumento);
            Assert.Equal((cliente.ID, 7.5m), (credito.refTerceiro, credito.Total));
            Assert.Empty(Erros(new[] { mov }));
        }

        [Fact]
        public void ProxyPay_SettlesTheInvoicePaidAtItsReferenceAndAcknowledgesOnlyThatPayment()
        {
            // A receipt series is configured so that settling the invoice can issue its receipt.
            Serie(TipoConfiguracaoSerie.Recibo, TiposDocumento.Recibo);
            Documento fatura = Fatura(NewCliente(), 12.5m);
            // The server is created with the key the job must present, and MBPassword below is
            // given the same value.
            using (var servidor = new global::ProxyPay.ProxyPayServer("chave-teste", 10123))
            {
                Setting("ServidorMB", servidor.Url);
                Setting("MBPassword", "chave-teste");
                // PlataformaPagamentos chooses, by its enum value, which gateway the reference and
                // sync calls use.
                Setting("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.ProxyPay).ToString());

                // The invoice's reference is for its full 12.50 and valid for ten days.
                Assert.True(DocumentoMultibanco.RegistarFactura(fatura, 12.5m, Sige3AppBase.Now.AddDays(10)).Ok);
                DocumentoMultibanco mb = Referencia(fatura);
                Assert.Equal(("10123", 9, MultibancoEstados.Emitido), (mb.Entidade, mb.Referencia.Length, mb.Estado));
                // A reference for an invoice number no document has: its payment stays at the gateway.
                Result outra = ProxyPayAPI.RegistarPagamento("Cliente", "", "", "", "912345678", "a@b.pt", "K1", 5m, new DateTime(2030, 1, 31), "FT T/" + Tag());
                Assert.True(outra.Ok, outra.Message);
                Assert.NotNull(servidor.Pagar(((ProxyReferenceResponse)outra.Dados).reference.number, 5m));
                // Both references are paid before the sync, so one run sees both payments.
                Assert.NotNull(servidor.Pagar(mb.Referencia, 12.5m));

                // One sync handles both payments: only the one matching the invoice's reference
                // settles it and is acknowledged.
                ProxyPayAPI.ProcessarPagamentos();

                Assert.Equal(1, servidor.PagamentosPendentes);
                Assert.Equal(0m, Documento.GetByID(Db, fatura.ID).GetPorPagar());
                mb = Referencia(fatura);
                Assert.Equal(MultibancoEstados.Recebido, mb.Estado);
                // Once received, the reference row holds the payment's 32-character transaction
                // id.
                Assert.Equal(32, mb.TransactionId.Length);
            }
        }

        /// <summary>A document row to issue a payment reference for (RegistarFactura reads its id and name).</summary>
        private static Documento NovoDocumento()
        {
            var d = new Documento(Db) { Nome = "Cliente Teste" };
            Assert.True(d.InsertRow() > 0);
            return d;
        }

        /// <summary>
        /// Returns the document's payment reference row, or null when none was stored; the tests
        /// use this to check that refused registrations leave nothing. SingleOrDefault throws if
        /// two rows exist.
        /// </summary>
        private static DocumentoMultibanco Referencia(Documento d)
        {
            var l = new DocumentoMultibancoList(Db);
            l.SelectRowByDocumento(d.DocumentoID);
            return l.SingleOrDefault();
        }

        [Fact]
        public void Plataforma_RegistersTheUserAndIssuesADocumentsReference()
        {
            // References issued by this server are expected to carry 10999 as their entity.
            using (var plataforma = new Stubs.PlataformaMB.PlataformaServer("chave-plc", "10999"))
            {
                Setting("ServidorMB", plataforma.Url);
                Setting("MBPassword", "chave-plc");
                Setting("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.Multibanco).ToString());
                Utilizador u = NovoUtilizador();

                // Registers a payer for user u at the platform and stores a reference for that
                // user. The next call, with user id -1, must return the UtilizadorInvalido message
                // instead.
                Result r = PlataformaCarregamento.RegistarUtilizador("Pai", "Rua 1", "Lisboa", "1000-001", "123", "pai@example.pt", u.ID);
                Assert.True(r.Ok, r.Message);
                Assert.Equal(QuabeLor.Strings.MioResources.UtilizadorInvalido, PlataformaCarregamento.RegistarUtilizador("X", "", "", "", "", "", -1).Message);
                ReferenciaUtilizador ru = ReferenciaUtilizadorList.GetByUtilizadorID(u.ID).Single();
                Assert.Equal(("10999", 9, 1m, "999999990", 1L), (ru.Entidade, ru.Referencia.Length, ru.MontanteMinimo, ru.NIFCliente, ru.Activa));

                // Paid at a cash machine: the platform lists it among the user's movements.
                Assert.NotNull(plataforma.Pagar(ru.Referencia, 20m));
                // The movements come back in Dados; after one payment there is exactly one.
                Assert.Single((MovimentosResponseList)PlataformaCarregamento.GetListaMovimentosByUser(u.ID).Dados);

                // A document's reference of its amount; a validity already past is refused before the platform.
                Documento doc = NovoDocumento(), velho = NovoDocumento();
                // A validity ten days ahead is accepted; one a day in the past returns the message
                // and stores no row, which Referencia(velho) being null confirms.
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
            // Copies the app settings and adds the gateway's entity id and token. The same values
            // are saved as settings below so the first registration signs in; a different token is
            // refused at the end of the test.
            var conta = new NameValueCollection(ConfigurationManager.AppSettings) { { "SIBSGatewayEntityId", "8ac7a4" }, { "SIBSGatewayAuthorizationToken", "token-teste" } };
            using (var gateway = new Stubs.SIBS.SibsGateway(conta, TextWriter.Null))
            {
                Setting("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.SIBS).ToString());
                Setting("SIBSGatewayEntityId", "8ac7a4");
                Setting("SIBSGatewayAuthorizationToken", "token-teste");
                Setting("SIBSEntidade", "21800");
                Documento doc = NovoDocumento(), recusado = NovoDocumento();

                Result r = DocumentoMultibanco.RegistarFactura(doc, 30m, Sige3AppBase.Now.AddDays(5));

                Assert.True(r.Ok, r.Message);
                DocumentoMultibanco mb = Referencia(doc);
                // The entity comes from the SIBSEntidade setting, and the transaction id is 32
                // characters long.
                Assert.Equal(("21800", 9, 32, 30m), (mb.Entidade, mb.Referencia.Length, mb.TransactionId.Length, mb.Valor));
                // Looking up by transaction id finds the same reference row.
                Assert.Equal(mb.ID, DocumentoMultibanco.GetByTransactionId(mb.TransactionId).ID);
                Assert.True(gateway.Pagar(mb.Referencia, 30m));

                // Once the token differs, sign-in fails: the gateway's message is returned and no
                // row is stored for the second document.
                Setting("SIBSGatewayAuthorizationToken", "outro");
                Assert.Equal("invalid authentication information", DocumentoMultibanco.RegistarFactura(recusado, 30m, Sige3AppBase.Now.AddDays(5)).Message);
                Assert.Null(Referencia(recusado));
            }
        }

        [Fact]
        public void MeoWallet_GivesTheDocumentsReference()
        {
            using (var wallet = new Stubs.MeoWallet.WalletServer("chave-wallet", "11604"))
            {
                // MeoWallet is selected with the PTPay value; its base URL and key are read from
                // their own settings, not from ServidorMB and MBPassword.
                Setting("PlataformaPagamentos", ((int)PlataformaPagamentosTipos.PTPay).ToString());
                Setting("WalletBaseUrl", wallet.Url);
                Setting("WalletApiKey", "chave-wallet");
                Documento doc = NovoDocumento(), velho = NovoDocumento();

                Assert.True(DocumentoMultibanco.RegistarFactura(doc, 8.75m, Sige3AppBase.Now.AddDays(3)).Ok);
                // A validity of the current moment is refused with the same message as a past one.
                Assert.Equal("Validade de pagamento inválida", DocumentoMultibanco.RegistarFactura(velho, 8.75m, Sige3AppBase.Now).Message);

                DocumentoMultibanco mb = Referencia(doc);
                Assert.Equal(("11604", 8.75m), (mb.Entidade, mb.Valor));
                // The wallet records which document each reference was made for, and that must be
                // the document's DocumentoID.
                Assert.Equal(doc.DocumentoID.ToString(), wallet.Documento(mb.Referencia));
                Assert.True(wallet.Pagar(mb.Referencia, 8.75m));
                Assert.Null(Referencia(velho));
            }
        }

        /// <summary>
        /// Eight hex digits from a new GUID, used to keep names and codes unique across runs.
        /// </summary>
        private static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>A top-up series of this workstation, and a Multibanco payment mode and cash account of its own.</summary>
        private static TipoDocumentoSerie SerieCarregamento()
        {
            // A new series is made on every call, but the Multibanco payment mode is added only
            // when getDefaultMB finds none, so repeated calls share one.
            var serie = NewSerie(TiposDocumento.Carregamento);
            if (ModoPagamento.getDefaultMB() == null)
                Assert.True(new ModoPagamento(Db) { Nome = "Multibanco", Codigo = Tag(), TipoEnum = ModoPagamentoTipos.MB }.Insert() > 0);
            // Each call makes a new till account and saves its id as CaixaMB.
            Setting("CaixaMB", NewPlano("Caixa MB").ID.ToString());
            return serie;
        }

        [Fact]
        public void MultibancoWebService_PostsTopUpsAndClientPaymentsAndKeepsTheReferences()
        {
            // The installation signs in with its licence's SYSID (put back after).
            string sysid = Licenca.SYSID;
            // SYSID is replaced only when empty; sysid keeps the old value for the finally block.
            if (string.IsNullOrEmpty(sysid)) Licenca.SYSID = "ESCOLA";
            // The using statement's body is the try block, so the finally restores SYSID and the
            // settings before the server is disposed.
            using (var ws = new Stubs.Multibanco.MultibancoSoapServer("chave-ws", "10777"))
            try
            {
                // The client is made once a process, at the address the setting has then.
                Setting("ServidorMB", ws.Url);
                Setting("MBPassword", "chave-ws");
                Setting("SerieCarregamentoMB", SerieCarregamento().ID.ToString());
                MBServiceClient servico = GlobalMB.WebServer;
                Utilizador a = NovoUtilizador(), b = NovoUtilizador();
                // The third user is never inserted, so its reference belongs to no stored user.
                var referencias = new[] { a, b, new Utilizador(Db) { Nome = "Sem ficha" } }.Select(u => servico.RegistaAdesao(u, u.Nome, "", "", "", Licenca.SYSID)).ToArray();
                servico.AddReferencia(referencias[1], b.ID);
                Assert.Equal(("10777", 9), (referencias[0].Entidade, referencias[0].Referencia.Length));

                // 20 and 5 are paid at a's reference and 7 at the third user's; Carregamentos
                // posts the first two as 25 on a's account.
                Assert.True(ws.Pagar(referencias[0].Referencia, 20m) && ws.Pagar(referencias[0].Referencia, 5m) && ws.Pagar(referencias[2].Referencia, 7m));
                Assert.True(servico.Carregamentos());
                // Posted to the user's account; the payment of no user in the program stays at the service.
                Assert.Equal(25m, Utilizador.GetByID(a.ID).Conta.SaldoInv);
                Assert.Equal(1, ws.Pendentes);

                // A client pays the invoice that bears its printed reference: a receipt settles it.
                // Another client's invoice, printed before, is left to that client.
                Serie(TipoConfiguracaoSerie.MoloniRecibo, TiposDocumento.Recibo);
                Terceiro cliente = NewCliente(), outro = NewCliente();
                // Each client gets a printed reference drawn from 100000000 up to 999999998, since
                // the upper bound of Next is exclusive.
                cliente.ReferenciaMB = new Random().Next(100000000, 999999999).ToString();
                outro.ReferenciaMB = new Random().Next(100000000, 999999999).ToString();
                Assert.True(cliente.Update() && outro.Update());
                // outra is invoiced first, so its reference is printed before fatura's.
                Documento outra = Fatura(outro, 5m), fatura = Fatura(cliente, 7m);
                // Both invoices get reference rows in state Impresso; outra's row still shows that
                // state after the sync.
                Assert.True(DocumentoMultibancoList.InsertOrUpdateReferenciaMB(outra) && DocumentoMultibancoList.InsertOrUpdateReferenciaMB(fatura));
                // The service records a 7.00 payment by cliente; Pagamentos must apply it only to
                // the invoice whose reference belongs to that client.
                Assert.True(ws.PagarTerceiro(cliente.ID, 7m));
                Assert.True(servico.Pagamentos());
                Assert.Equal((0m, MultibancoEstados.Recebido), (Documento.GetByID(Db, fatura.ID).GetPorPagar(), Referencia(fatura).Estado));
                Assert.Equal((5m, MultibancoEstados.Impresso), (Documento.GetByID(Db, outra.ID).GetPorPagar(), Referencia(outra).Estado));
                // The pending count is still 1 after the client payment has been handled.
                Assert.Equal(1, ws.Pendentes);

                // The reference is deactivated at the service, and ActualizaReferencias copies the
                // states to the local rows: b's becomes 0 and a's stays 1.
                ws.Desactivar(referencias[1].Referencia);
                MBReferenciasUpdate.ActualizaReferencias(Licenca.SYSID);
                Assert.Equal(1L, ReferenciaUtilizadorList.GetByUtilizadorID(a.ID).Single().Activa);
                Assert.Equal(0L, ReferenciaUtilizadorList.GetByUtilizadorID(b.ID).Single().Activa);
            }
            finally
            {
                Licenca.SYSID = sysid;
                AppFixture.PutBackSettings();
            }
        }

        /// <summary>A client paying by direct debit in that payment mode, owing divida on its account.</summary>
        private static Terceiro ClienteDD(ModoPagamento modo, decimal divida, string nib = "PT50000201231234567890154")
        {
            // Sets the client's default payment mode, turns direct debit on and fills the mandate,
            // whose id is the client's own code.
            Terceiro t = NewCliente();
            t.refModoPagamentoPorDefeito = modo.ID;
            t.DebitoDirectoActivo = true;
            t.DDUtilizador.NIB = nib;
            t.DDUtilizador.ADC = t.Codigo;
            t.DDUtilizador.ADCData = new DateTime(2024, 1, 15);
            // A debt is recorded as one current-account entry of divida, only when Update succeeds
            // and divida is not zero. A rejected account number makes Update fail, so that client
            // gets no debt and keeps the message in ErrorMsg.
            if (t.Update() && divida != 0)
                Assert.True(new QuabeLor.Business.Planos.PlanoCC(Db) { refPlano = t.refPlano, Data = Sige3AppBase.Now, Descricao = "Teste", Valor = divida }.Insert() > 0);
            return t;
        }

        [Fact]
        public void DebitosDirectos_DebitTheMonthlyClientsInDebtAndReadTheBanksSEPAReport()
        {
            // Direct-debit files go into a temp folder of their own, separate from the Pastas
            // tree.
            string raiz = Path.Combine(Path.GetTempPath(), "p10dd" + Tag());
            Directory.CreateDirectory(raiz);
            // A default direct-debit configuration is inserted only when none exists yet.
            if (ConfigDebitoDirecto.GetDefault().ID == 0)
                Assert.True(new ConfigDebitoDirecto(Db) { NIB = "PT50003506510000000000033", TipoOperacao = 64, CodEntidadeCredora = "PT12ZZZ100000" }.Insert() > 0);
            var mensal = new ModoPagamento(Db) { Nome = "DD mensal " + Tag(), Codigo = Tag(), TipoEnum = ModoPagamentoTipos.DebitoDiretoMensal };
            var trimestral = new ModoPagamento(Db) { Nome = "DD trimestral " + Tag(), Codigo = Tag(), TipoEnum = ModoPagamentoTipos.DebitoDiretoTrimestral };
            Assert.True(mensal.Insert() > 0 && trimestral.Insert() > 0);
            // a and b owe 40 and 15.50 under the monthly mode, pago owes nothing and outro is
            // quarterly, so a monthly run should debit only a and b.
            Terceiro a = ClienteDD(mensal, 40m), b = ClienteDD(mensal, 15.5m), pago = ClienteDD(mensal, 0m), outro = ClienteDD(trimestral, 9m);
            // An account number the bank can't take is refused with the client.
            Terceiro errado = ClienteDD(mensal, 0m, "PT5012");
            Assert.Equal(QuabeLor.Strings.MioResources.NIBInvalido, errado.ErrorMsg());

            // The run writes ps2.txt and stores one request per debited client under one
            // processing run.
            Result r = DDProcessamento.Processar(DDBusiness.TipoProcessamentoCleinte.Mensal, Path.Combine(raiz, "ps2.txt"));

            Assert.True(r.Ok, r.Message);
            var todos = DDMovimentoPedidoList.SelectAll(Db);
            // Requests are kept only from the run that holds a's request, which leaves out earlier
            // runs. That run may hold other tests' clients too, so the comparison below filters to
            // the four made here.
            var pedidos = todos.Where(p => p.refDebitoDirectoProcessamento == todos.First(x => x.refTerceiro == a.ID).refDebitoDirectoProcessamento).ToList();
            Assert.Equal(new[] { (a.ID, 40m), (b.ID, 15.5m) }, pedidos.Where(p => new[] { a.ID, b.ID, pago.ID, outro.ID }.Contains(p.refTerceiro)).Select(p => (p.refTerceiro, p.Importancia)));
            // Header, a line a client, footer.
            Assert.Equal(pedidos.Count + 2, File.ReadAllLines(Path.Combine(raiz, "ps2.txt")).Length);

            // The SEPA file of the same clients, and the bank's report on it: one paid, one refused.
            Assert.True(DDProcessamento.ProcessarSEPA(DDBusiness.TipoProcessamentoCleinte.Mensal, Path.Combine(raiz, "pain008.xml"), Sige3AppBase.Now.AddDays(5)).Ok);
            var xml = System.Xml.Linq.XDocument.Load(Path.Combine(raiz, "pain008.xml"));
            // The MsgId of the generated pain.008 file is the id the bank's report must name back.
            string msgId = xml.Descendants().First(e => e.Name.LocalName == "MsgId").Value;
            // Each transaction's end-to-end id is MsgId, a dash and the client ID. Its mandate id
            // is the client's code and its amount what that client owes; a is given reason 0000
            // and b AM04.
            Func<Terceiro, string, string> tx = (t, cd) => "<TxInfAndSts><OrgnlEndToEndId>" + msgId + "-" + t.ID + "</OrgnlEndToEndId><StsRsnInf><Rsn><Cd>" + cd + "</Cd></Rsn></StsRsnInf><OrgnlTxRef><Amt><InstdAmt Ccy=\"EUR\">" + (t == a ? "40.00" : "15.50") + "</InstdAmt></Amt><MndtRltdInf><MndtId>" + t.Codigo + "</MndtId></MndtRltdInf><Dbtr><Nm>" + t.Nome + "</Nm></Dbtr><DbtrAcct><Id><IBAN>PT50000201231234567890154</IBAN></Id></DbtrAcct></OrgnlTxRef></TxInfAndSts>";
            Func<string, string> relatorio = id => "<Document xmlns=\"urn:iso:std:iso:20022:tech:xsd:pain.002.001.03\"><CstmrPmtStsRpt><OrgnlGrpInfAndSts><OrgnlMsgId>" + id + "</OrgnlMsgId></OrgnlGrpInfAndSts><OrgnlPmtInfAndSts>" + tx(a, "0000") + tx(b, "AM04") + "</OrgnlPmtInfAndSts></CstmrPmtStsRpt></Document>";
            File.WriteAllText(Path.Combine(raiz, "pain002.xml"), relatorio(msgId));
            // The same report, but naming DD0 instead of the real MsgId.
            File.WriteAllText(Path.Combine(raiz, "outro.xml"), relatorio("DD0"));

            Result retorno = DDProcessamentoRetornoList.ProcessarSEPA(Path.Combine(raiz, "pain002.xml"));

            Assert.True(retorno.Ok, retorno.Message);
            // Dados holds the matched SEPA file and one line per transaction. a's line comes back
            // with no error; b's must carry the text Saldo insuficiente.
            var info = (DDProcessamentoRetornoInfo)retorno.Dados;
            Assert.Equal(msgId, info.Sepa.FicheiroID);
            Assert.Equal(new[] { (a.Codigo, 40m, ""), (b.Codigo, 15.5m, "Saldo insuficiente") }, info.Lista.Select(l => (l.AutorizacaoDebito, l.Montante, l.Erro)));
            // The per-client totals stored for that SEPA file must equal the amounts debited.
            var clientes = DebitosDirectosSEPAClienteList.SelectAll(Db).Where(c => c.refDDSepa == info.Sepa.ID).Select(c => (c.refTerceiro, c.TotalValor));
            Assert.Equal(new[] { (a.ID, 40m), (b.ID, 15.5m) }, clientes.Where(c => c.refTerceiro == a.ID || c.refTerceiro == b.ID));
            // A report on no file sent is refused.
            Assert.False(DDProcessamentoRetornoList.ProcessarSEPA(Path.Combine(raiz, "outro.xml")).Ok);
        }

        [Fact]
        public void Processar_RecordsTheBanksRejectionAndErrorFilesOnlyOnce()
        {
            string raiz = Pastas();
            // A file id the day after every rejection and error file already received, serial 1.
            var dias = MBRejeicaoHeaderList.SelectAll(Db).Select(h => h.FicheiroData).Concat(MBErroHeaderList.SelectAll(Db).Select(h => h.FicheiroData));
            string id = (dias.Any() ? dias.Max().AddDays(1) : Sige3AppBase.Now.Date).ToString("yyyyMMdd") + "1";
            // The header holds record type 0, the file kind, two institution codes, the id twice,
            // 12345, the kind passed as origem and the id once more.
            Func<string, string, string> cabecalho = (tipo, origem) => Linha("0" + tipo + "12345678" + "87654321" + id + id + "12345" + origem + id);
            // Each record holds type 1, a 1 followed by the reference padded to 50, the
            // three-digit error code and a 33-character description.
            Func<string, string, string> registo = (referencia, erro) => Linha("1" + ("1" + referencia).PadRight(50) + erro + "REFERENCIA INVALIDA".PadRight(33));
            // The footer 900000002 declares two records and two are written; the error file
            // declares and writes one.
            File.WriteAllText(Path.Combine(raiz, "rej", id + ".AEPR"), cabecalho("AEPR", "AEPS") + registo("123456789", "105") + registo("987654321", "106") + Linha("900000002"));
            File.WriteAllText(Path.Combine(raiz, "err", id + ".AEPE"), cabecalho("AEPE", "MEPS") + registo("555555555", "201") + Linha("900000001"));

            // One call reads both the rejection and the error folder.
            Assert.True(AgendaProcessamentoMB.Processar().IsOK);

            var rejeicao = new MBRejeicaoHeaderList(Db);
            rejeicao.SelectRowByIDFicheiro(id);
            var rejeitados = new MBRejeicaoList(Db);
            rejeitados.SelectByMBProcessamento(rejeicao.Single().refMBProcessamento);
            Assert.Equal(new[] { "105", "106" }, rejeitados.OrderBy(x => x.ID).Select(x => x.CodigoErro));
            var erro = new MBErroHeaderList(Db);
            erro.SelectRowByIDFicheiro(id);
            var erros = new MBErroList(Db);
            erros.SelectByMBProcessamento(erro.Single().refMBProcessamento);
            Assert.Equal("201", erros.Single().CodigoErro);
            // A recorded rejection file leaves its folder.
            Assert.False(File.Exists(Path.Combine(raiz, "rej", id + ".AEPR")));

            // The same rejection file again is put aside, not recorded twice.
            File.WriteAllText(Path.Combine(raiz, "rej", id + ".AEPR"), cabecalho("AEPR", "AEPS") + registo("123456789", "105") + Linha("900000001"));
            Assert.True(AgendaProcessamentoMB.Processar().IsOK);
            rejeicao = new MBRejeicaoHeaderList(Db);
            rejeicao.SelectRowByIDFicheiro(id);
            Assert.Single(rejeicao);
            Assert.True(File.Exists(Path.Combine(raiz, "errada", id + ".AEPR")));

            // Files of the next day whose count does not match their records are not recorded and
            // stay; the bank's corrected files of the same id are then read.
            id = DateTime.ParseExact(id.Substring(0, 8), "yyyyMMdd", null).AddDays(1).ToString("yyyyMMdd") + "1";
            Action<string> ficheiros = fim =>
            {
                File.WriteAllText(Path.Combine(raiz, "rej", id + ".AEPR"), cabecalho("AEPR", "AEPS") + registo("123456789", "105") + Linha(fim));
                File.WriteAllText(Path.Combine(raiz, "err", id + ".AEPE"), cabecalho("AEPE", "MEPS") + registo("555555555", "201") + Linha(fim));
                Assert.True(AgendaProcessamentoMB.Processar().IsOK);
                rejeicao = new MBRejeicaoHeaderList(Db);
                rejeicao.SelectRowByIDFicheiro(id);
                erro = new MBErroHeaderList(Db);
                erro.SelectRowByIDFicheiro(id);
            };
            // The footer declares two records but one is written, so nothing is recorded and the
            // error file stays in err.
            ficheiros("900000002");
            Assert.Equal((0, 0, true), (rejeicao.Count, erro.Count, File.Exists(Path.Combine(raiz, "err", id + ".AEPE"))));
            // Rewritten under the same id with footer 900000001, the counts agree, so both files
            // are recorded and leave their folders.
            ficheiros("900000001");
            Assert.Equal((1, 1, false), (rejeicao.Count, erro.Count, File.Exists(Path.Combine(raiz, "err", id + ".AEPE"))));
        }

        [Fact]
        public void MBProcessamentoList_RemovingFromACloneLeavesTheOriginal()
        {
            var lista = new MBProcessamentoList(Db) { new MBProcessamento(Db), new MBProcessamento(Db) };
            CloneLeavesTheOriginal(lista, lista.Clone);
        }

        [Fact]
        public void DDProcessamento_GetListInstance_LoadsTheProcessingRuns()
        {
            var run = new DDProcessamento(Db) { Nome = "Teste " + Tag(), Data = Sige3AppBase.Now };
            Assert.True(run.Insert() > 0);
            // GetListInstance, called on an empty instance, gives the list to load. AsGeneric
            // exposes its rows as objects, so the match checks the type before comparing ID and
            // Nome.
            var lista = new DDProcessamento(Db).GetListInstance();
            lista.SelectAll();
            Assert.Contains(lista.AsGeneric, o => o is DDProcessamento x && x.ID == run.ID && x.Nome == run.Nome);
        }

        [Fact]
        public void OrderByDataSerie_TakesTheBanksFilesOldestFirstEachOnce()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "p10ord" + Tag());
            Directory.CreateDirectory(raiz);
            // Three days' files, listed newest first.
            string[] ficheiros = new[] { "202403031", "202403021", "202403011" }.Select(id =>
            {
                string f = Path.Combine(raiz, id + ".MEPS");
                // Each file holds only a header line with the institution code and the id twice.
                File.WriteAllText(f, Linha("0MEPS00000001" + "12345678" + id + id));
                return f;
            }).ToArray();

            Assert.Equal(new[] { ficheiros[2], ficheiros[1], ficheiros[0] }, MBformats.OrderByDataSerie(ficheiros));
        }

        /// <summary>The balance of a print account in the sector's Equitrac database (null: no account).</summary>
        private static decimal? SaldoEquitrac(SectorEquitrac sector, string codigo)
        {
            // Connects with the sector's own server and credentials, not the application's
            // connection.
            using (var cn = QuabeLor.DataAccess.DatabaseHelper.Open(QuabeLor.DataAccess.DatabaseHelper.BuildConnectionString(sector.Server, sector.DatabaseName, sector.Username, sector.Password)))
            using (var cmd = cn.CreateCommand())
            {
                // The code is passed as a parameter. ExecuteScalar gives null when no Conta row
                // matches, and that is returned as null for a user without a print account.
                cmd.CommandText = "SELECT Saldo FROM Conta WHERE Codigo = @c";
                var c = cmd.CreateParameter();
                c.ParameterName = "@c";
                c.Value = codigo;
                cmd.Parameters.Add(c);
                object v = cmd.ExecuteScalar();
                return v == null ? (decimal?)null : Convert.ToDecimal(v);
            }
        }

        [Fact]
        public void CarregaContaEquitrac_SellsTheTopUpAndLoadsThePrintAccountOrLeavesItPending()
        {
            Serie(TipoConfiguracaoSerie.VendaSimplificada, TiposDocumento.FaturaSimplificada);
            Setting("ProdutoCarregamentoEquitrac", NewProduto(1m).ID.ToString());
            // The top-up sale needs its product, a simplified-invoice series and a till.
            Setting("PlanoCaixa", NewPlano("Caixa").ID.ToString());
            // semConta is inserted before the sector exists, so it has no print account; u,
            // inserted after the sector, does.
            Utilizador semConta = NovoUtilizador("E" + Tag());

            // The sector's print-accounting database on this machine (.ci/run makes <database>_equitrac).
            var bd = QuabeLor.Applications.SIGE3.SIGE3WebServiceApp.ODBConnectionString("Sige3");
            var sector = new SectorEquitrac(Db) { Nome = "Reprografia", Server = bd.Server, DatabaseName = bd.Database + "_equitrac", Username = bd.UserID, Password = bd.Password };
            Assert.True(sector.Insert() > 0);
            try
            {
                // With a sector, a new user gets a print account.
                Utilizador u = NovoUtilizador("E" + Tag());
                // A new print account opens with a balance of 0.
                Assert.Equal(0m, SaldoEquitrac(sector, u.Codigo));

                // Sells 2.50 and loads it onto the print account; r.Value is the sale document.
                var r = u.Conta.CarregaContaEquitrac(2.5m, Sige3AppBase.Now, sector);

                Assert.True(r.Ok, r.Message);
                Assert.Equal(2.5m, SaldoEquitrac(sector, u.Codigo));
                Assert.Equal(2.5m, Documento.GetByID(Db, r.Value.ID).Total);
                // The sale comes back with the print account's new balance as its last line.
                Assert.EndsWith(" :" + MioConv.MoneyToStr(2.5m), r.Value.Linhas.Last().Descricao);

                // A user with no print account: the sale stands and the top-up waits as pending.
                Assert.Null(SaldoEquitrac(sector, semConta.Codigo));
                var p = semConta.Conta.CarregaContaEquitrac(1m, Sige3AppBase.Now, sector);
                Assert.True(p.Ok, p.Message);
                var pendentes = new EquitracCarregamentoPendenteList(Db);
                pendentes.SelectPendentes();
                // The pending entry points at the sale's document and at this sector.
                Assert.Equal(sector.ID, pendentes.Single(x => x.refDocumento == p.Value.ID).refSector);
            }
            finally
            {
                // The sector is deleted even when an assertion fails, so users created later do
                // not get print accounts in it.
                sector.Delete();
            }
        }
    }
}
