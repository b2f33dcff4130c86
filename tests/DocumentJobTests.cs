/*
 * Tests of the document workflow that run against the database through Db and helpers such as
 * NewProduto, NewCliente, NewSerie, Tag and Undo. Each test that sells first calls Shop, which
 * creates a product and a client and keeps their accounts in fields. Sale then builds an unsaved
 * document for that client, and the test inserts, posts, reverses, cancels or refunds it through
 * Documento's own calls. Results are checked in two ways: by reading the row back with
 * Documento.GetByID, and through Ledger, which sums the document's ledger entries per kept
 * account. Shop must run before Sale, VatReason or Ledger, since all three read the fields it
 * sets.
 */
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.Business.Produtos.PlanoProfiles;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Taxes.IRS;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Document jobs: documents issued and posted through Documento's own calls, in a series, for a
    /// client and a product that each test creates (this workstation, the principal entity).
    /// </summary>
    [Collection("App")]
    public class DocumentJobTests : JobTest
    {
        /// <summary>
        /// Set by Shop and null until it runs; each test that sells gets its own client and
        /// product.
        /// </summary>
        private Terceiro cliente;
        private Produto produto;
        /// <summary>
        /// The four accounts that Ledger reports, in this order: client, sales, VAT, returns.
        /// </summary>
        private Plano contaCliente, contaVendas, contaIva, contaDevolucoes;

        /// <summary>A client, a product of 10.00 at 23 % VAT with its sales accounts.</summary>
        private void Shop()
        {
            // The sales, VAT and returns accounts come from the product's plano profile, so ledger
            // checks follow that profile; the client account comes from the new client.
            produto = NewProduto();
            var prof = produto.PlanoProfile;
            contaVendas = prof.Venda; contaIva = prof.VendaIva; contaDevolucoes = prof.VendaDev;
            cliente = NewCliente();
            contaCliente = cliente.Conta;
        }

        /// <summary>
        /// Builds an unsaved document dated now, in the given series, for the Shop client, with one
        /// normal line of quant units at the product's own price; quant 2 gives a total of 20.00.
        /// The caller inserts it.
        /// </summary>
        private Documento Sale(TipoDocumentoSerie serie, double quant)
        {
            var doc = new Documento(Db);
            doc.FillTerceiro(serie, Sige3AppBase.Now, cliente);
            doc.Linhas.AddNormal(produto, quant, produto.GetPrecoProduto(null, null, 0));
            return doc;
        }

        /// <summary>
        /// Gives the product's VAT the type Intermédia and the reason code, and saves it at once,
        /// failing the test with the VAT's error message if the update is refused. A document
        /// issued earlier keeps its own line values.
        /// </summary>
        private void VatReason(string motivo)
        {
            produto.Iva.CodigoTipo = IvaTipoCodigoTipos.Intermédia;
            produto.Iva.MotivoCodigo = motivo;
            Assert.True(produto.Iva.Update(), produto.Iva.ErrorMsg());
        }

        /// <summary>
        /// The text whose encryption the first test expects as the hash: date, creation time to the
        /// second, invoice number with ID, total with two decimals and the previous hash, joined by
        /// ";". The invariant culture keeps the dot in the total, so 20 becomes "20.00". The first
        /// document of a series passes "".
        /// </summary>
        private static string Key(Documento d, string previous)
        {
            return string.Join(";", d.Data.ToString("yyyy-MM-dd"), d.DataCriacao.ToString("yyyy-MM-ddTHH:mm:ss"), d.InvoiceNoWithID, d.Total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), previous);
        }

        /// <summary>
        /// Sums the document's ledger entries for each kept account, in field order; an account
        /// with no entry sums to 0. For a sale of 2: 20.00 on the client, and 20.00 / 1.23 = 16.26
        /// to sales, leaving 3.74 for VAT.
        /// </summary>
        private decimal[] Ledger(Documento d)
        {
            var cc = new PlanoCCList(Db);
            cc.SelectByDocumento(d);
            return new[] { contaCliente, contaVendas, contaIva, contaDevolucoes }.Select(p => cc.Where(c => c.refPlano == p.ID).Sum(c => c.Valor)).ToArray();
        }

        [Fact]
        public void InsertAndIntegrate_NumbersInSeriesChainsTheHashAndPostsTheLedger()
        {
            Shop();
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            Documento a = Sale(serie, 2), b = Sale(serie, 1);
            // The order of insertion sets the numbering: a, posted first, takes number 1 and b
            // takes 2.
            var ra = a.InsertAndIntegrate(true);
            var rb = b.InsertAndIntegrate(true);
            Assert.True(ra.IsOk() && rb.IsOk(), ra.GetErrorMessage() + rb.GetErrorMessage());

            // Read back from the database, so the number, invoice number, total and status are the
            // stored ones; b's total is 1 × 10.00.
            var stored = Documento.GetByID(Db, b.ID);
            Assert.Equal((2, serie.Sigla + "/2", 10.00m, DocumentoStatus.Integrado), (stored.Num, stored.InvoiceNo, stored.Total, stored.Status));
            Assert.Equal(1, a.Num);
            Assert.Equal(MioSecurity.Encript(Key(a, ""), false), a.Hash);
            // b's hash chains from a's: a's key carries an empty previous hash, b's key carries
            // a's hash.
            Assert.Equal(MioSecurity.Encript(Key(b, a.Hash), false), stored.Hash);
            // The client is charged the total; sales and VAT take the net and the tax (23 %).
            Assert.Equal(new[] { 20.00m, -16.26m, -3.74m, 0 }, Ledger(a));
        }

        [Fact]
        public void Totais_PricesLinesWithVatIncluded()
        {
            Shop();
            var doc = Sale(NewSerie(TiposDocumento.FacturaRecibo), 3);
            doc.Linhas.AddNormal(produto, 1, new PrecoProduto(2.46m, 0, 2.46m, 0));
            // The line of 3 × 10.00 plus the line of 2.46 gives 32.46 with VAT. Without VAT that
            // is 30.00 / 1.23 = 24.39 plus 2.46 / 1.23 = 2.00, so 26.39, and the VAT is the 6.07
            // left.
            Assert.Equal((32.46m, 26.39m, 6.07m), (doc.Totais.TotalComIva, doc.Totais.TotalSemIva, doc.Totais.TotalIva));
        }

        [Fact]
        public void QRCodeString_CarriesTheFiscalFieldsOfTheIssuedDocument()
        {
            Shop();
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            var doc = Sale(serie, 2);
            Assert.True(doc.InsertAndIntegrate(true).IsOk());
            string h = doc.Hash;
            // Fields are joined by "*". F is the date as yyyyMMdd, G the document type and series
            // with number 1, N the VAT 3.74 and O the total 20.00 of two units. Q takes the hash
            // characters at positions 0, 10, 20 and 30; the other values are fixed in the expected
            // text.
            Assert.Equal("A:" + QuabeLor.Business.Config.Escola.Get().NIF + "*B:999999990*C:PT*D:VD*E:N*F:" + doc.Data.ToString("yyyyMMdd")
                + "*G:" + serie.refTipoDocumento + " " + serie.Sigla + "/1*H:ABCD1234-1*I1:PT*N:3.74*O:20.00*Q:" + h[0] + h[10] + h[20] + h[30] + "*R:963", doc.QRCodeString());
        }

        [Fact]
        public void Extornar_ReversesTheSaleWithACreditNote()
        {
            Shop();
            // The sale is issued with an empty VAT reason, so the reason the credit note shows can
            // only come from the later change.
            VatReason("");
            var venda = Sale(NewSerie(TiposDocumento.FacturaSimplificada), 2);
            var rv = venda.InsertAndIntegrate(true);
            Assert.True(rv.IsOk(), rv.GetErrorMessage());
            // The sale's line has no VAT reason; the product's VAT, of type 0, now has one.
            VatReason("M99");
            Documento nc, again;
            // Reverses a fresh copy of the sale read from the database into a new credit-note
            // series.
            var r = Documento.GetByID(Db, venda.ID).Extornar(true, out nc, Sige3AppBase.Now, false, null, true, NewSerie(TiposDocumento.NotaCredito));
            Assert.True(r.IsOk(), r.ErrorMsg);
            // The credit note points back at the sale and carries its whole total of 2 × 10.00.
            Assert.Equal((venda.ID, 20.00m), (nc.refDocumentoExtorno, nc.Total));
            // The heading comes first; the copied line, not the heading, takes the reason.
            Assert.Equal((DocumentoLinhaTipos.Texto, "M99"), (nc.Linhas[0].Tipo, nc.Linhas[1].MotivoCodigoIva));
            // The credit note undoes the sale: the client is credited, VAT and returns take it back.
            Assert.Equal(new[] { -20.00m, 0, 3.74m, 16.26m }, Ledger(nc));
            // Reversed once: a second reversal is refused.
            Assert.True(Documento.GetByID(Db, venda.ID).IsExtornado());
            // The in-memory sale is reused here; the reversal already stored makes this second one
            // fail.
            Assert.False(venda.Extornar(true, out again, Sige3AppBase.Now, false, null, true, NewSerie(TiposDocumento.NotaCredito)).IsOk());
        }

        [Fact]
        public void Extornar_AVoucherWithNoVoucherSeriesIsRefusedAndLeavesNoTransactionOpen()
        {
            Shop();
            Conta("ContaVales");
            ClientePublico();
            var vale = Sale(NewSerie(TiposDocumento.Vale), 1);
            var rv = vale.InsertAndIntegrate(true);
            Assert.True(rv.IsOk(), rv.GetErrorMessage());
            // Precondition: no voucher series is configured for now, which is what the reversal
            // must report.
            Assert.Null(MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, QuabeLor.Types.Enums.TipoConfiguracaoSerie.Vale));
            Documento extorno;
            var r = vale.Extornar(true, out extorno, false);
            // The open transaction is read and rolled back before any assert, so a failure still
            // leaves no transaction open after the test.
            bool aberta = Db.IsInTransaction;
            if (aberta)
                Db.Rollback();
            Assert.False(aberta);
            Assert.Equal(QuabeLor.Business.Documentos.Extornos.ExtornoResult.Results.FaltaConfigurarSerie, r.Result);
        }

        [Fact]
        public void Restituir_RefundsTheCreditNoteFromTheTill_ASaleIsNotRefunded()
        {
            Shop();
            // Configures the refund series with the ReciboClienteExtorno type, needed by the later
            // Restituir call.
            Serie(QuabeLor.Types.Enums.TipoConfiguracaoSerie.Restituicao, TiposDocumento.ReciboClienteExtorno);
            var venda = Sale(NewSerie(TiposDocumento.FacturaSimplificada), 3);
            var rv = venda.InsertAndIntegrate(true);
            Assert.True(rv.IsOk(), rv.GetErrorMessage());
            Documento nc, restituicao;
            var rn = venda.Extornar(true, out nc, Sige3AppBase.Now, false, null, true, NewSerie(TiposDocumento.NotaCredito));
            Assert.True(rn.IsOk(), rn.ErrorMsg);
            // A sale is not refundable, even for the same 30.00; only the credit note is.
            Assert.False(venda.Restituir(true, out restituicao, Sige3AppBase.Now, 30m, null).IsOk());

            Plano caixa;
            var pagamentos = new QuabeLor.Business.Documentos.Tipos.DocumentoPagamentoList(Db);
            // Pagamento builds a payment of 30.00, which is 3 units × 10.00, and returns the till
            // account it pays from.
            pagamentos.Add(Pagamento(30m, out caixa));
            var r = nc.Restituir(true, out restituicao, Sige3AppBase.Now, 30m, pagamentos);
            Assert.True(r.IsOk(), r.ErrorMsg);
            var stored = Documento.GetByID(Db, restituicao.ID);
            Assert.Equal((nc.ID, DocumentoStatus.Integrado), (stored.refDocumentoExtorno, stored.Status));
            // The client's credit goes back to the client in cash: the till pays 30.00.
            Assert.Equal((30m, -30m), (Movimento(stored, contaCliente), Movimento(stored, caixa)));
        }

        [Fact]
        public void Anular_RemovesTheLedgerAndStock_ASimplifiedInvoiceIsRefused()
        {
            Shop();
            produto.ControlaStock = true;
            Assert.True(produto.Update());
            // Five units enter a minute before now, so both sales below fall after the entry.
            Assert.True(new ProdutoIO(Db) { refProduto = produto.ID, Data = Sige3AppBase.Now.AddMinutes(-1), Quant = 5, Tipo = ProdutoIOTipo.Entrada, Descricao = "Entrada" }.Insert() > 0);
            Documento fr = Sale(NewSerie(TiposDocumento.FacturaRecibo), 2), fs = Sale(NewSerie(TiposDocumento.FacturaSimplificada), 1);
            Assert.True(fr.InsertAndIntegrate(true).IsOk() && fs.InsertAndIntegrate(true).IsOk());
            // 5 in, 2 and 1 sold: 2 left.
            Assert.Equal(2, produto.GetStock(MioApplication.PostoPC));

            var r = fr.Anular();
            Assert.True(r.IsOk, r.ErrorMsg);
            var stored = Documento.GetByID(Db, fr.ID);
            Assert.Equal((DocumentoStatus.Anulado, true), (stored.Status, stored.Anulado));
            Assert.Equal(new decimal[] { 0, 0, 0, 0 }, Ledger(fr));
            // Cancelling the invoice-receipt clears its ledger and returns its 2 units: 2 + 2 = 4.
            Assert.Equal(4, produto.GetStock(MioApplication.PostoPC));
            // A simplified invoice is never unposted: refused, its ledger and stock stay.
            Assert.False(fs.Anular().IsOk);
            // The refused simplified invoice keeps its status and its 10.00 charge on the client
            // account.
            Assert.Equal((DocumentoStatus.Integrado, 10.00m), (Documento.GetByID(Db, fs.ID).Status, Ledger(fs)[0]));
            Assert.Equal(4, produto.GetStock(MioApplication.PostoPC));
        }

        [Fact]
        public void Terceiro_OutsideLisboaNeedsTheFullAddress_NewFromUtilizadorMeetsTheRefusedLicence()
        {
            Shop();
            var ut = NewUser();
            // The licence is refused: no region, so not Lisboa, and the address is required.
            Assert.Equal(-1, QuabeLor.Business.Licences.Licenca.Regiao);
            // Has a NIF and a street but no postcode or town, so Insert returns 0 and sets the
            // message checked next.
            var t = new Terceiro(Db) { Tipo = TerceiroTipos.Cliente, Codigo = Terceiro.GetNewCodigo(), Nome = "Cliente " + Tag(), NIF = "999999990", Morada = "Rua 2", refCondicaoPagamento = cliente.refCondicaoPagamento };
            t.refPlano = NewPlano("Cliente").ID;
            Assert.Equal(0, t.Insert());
            Assert.Equal(QuabeLor.Strings.MioResources.Os_campos_morada_codigo_postal_e_localidade_nao_podem_ser_vazios, t.ErrorMsg());
            t.CodigoPostal = "4000-001";
            t.Localidade = "Porto";
            Assert.True(t.Insert() > 0, t.ErrorMsg());
            // Codes parse as numbers, and the next code is the one just inserted plus one.
            Assert.Equal(long.Parse(t.Codigo) + 1, long.Parse(Terceiro.GetNewCodigo()));
            // A user's data carries no postcode or town: the client is refused, nothing is left.
            Assert.Null(Terceiro.NewFromUtilizador(true, ut));
            Assert.Empty(TerceiroList.GetAll().Where(x => x.Nome == ut.Nome));
            // A client saved with no establishment is stored with this workstation's.
            var posto = Sige3AppBase.Info.Computer;
            long est = posto.refEstablecimento;
            var escola = new Establecimento(Db) { Nome = "Escola " + Tag() };
            escola.InsertRow();
            Undo(() => { escola.Delete(); posto.refEstablecimento = est; });
            posto.refEstablecimento = escola.ID;
            Assert.Equal(posto.refEstablecimento, Terceiro.GetByID(NewCliente().ID).refEstablecimento);
        }

        [Fact]
        public void ListagemZ_Create_TakesTheWorkstationsDocumentsNotYetReported_NoneLeftIsRefused()
        {
            Shop();
            // Operador is set up before the report is created.
            Operador();
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            Documento a = Sale(serie, 1), b = Sale(serie, 2);
            Assert.True(a.InsertAndIntegrate(true).IsOk() && b.InsertAndIntegrate(true).IsOk());
            // The next number is read before Create, which must take exactly that number.
            int num = QuabeLor.Business.Documentos.ListagensZ.ListagemZList.GetNextNum(Db, MioApplication.PostoPC);
            var r = QuabeLor.Business.Documentos.ListagensZ.ListagemZ.Create(true);
            Assert.True(r.Ok, r.ToString());
            Assert.Equal(num, r.ListagemZ.Num);
            // Filtered to a and b, since the report may hold other unreported documents of this
            // workstation; they come in insertion order.
            Assert.Equal(new[] { a.ID, b.ID }, r.ListagemZ.Documentos.Select(d => d.ID).Where(id => id == a.ID || id == b.ID));
            Assert.Equal(r.ListagemZ.ID, Documento.GetByID(Db, b.ID).refListagemZ);
            // With every document now reported, a second Create finds none and is refused.
            Assert.Equal(QuabeLor.Business.Documentos.ListagensZ.ListagemZResult.Results.DocumentoListNull, QuabeLor.Business.Documentos.ListagensZ.ListagemZ.Create(true).Result);
            // The latest report of the workstation can be deleted.
            Assert.True(r.ListagemZ.CanDelete(), r.ListagemZ.ErrorMsg());
        }

        [Fact]
        public void GetTotalIRS_CountsThePaidIRSProductsOfThePeriod_MealsNotForTransport()
        {
            Shop();
            // A 4.00 meal and a 6.00 book, both IRS; the Shop product is not IRS.
            var refeicao = NewProduto(4m, p => { p.IRS = true; p.Tipo = ProdutoTipos.Refeicao; });
            var livro = NewProduto(6m, p => p.IRS = true);
            Serie(QuabeLor.Types.Enums.TipoConfiguracaoSerie.Recibo, TiposDocumento.Recibo);
            var doc = Sale(NewSerie(TiposDocumento.FacturaRecibo), 1);
            doc.Linhas.AddNormal(refeicao, 2, refeicao.GetPrecoProduto(null, null, 0));
            doc.Linhas.AddNormal(livro, 1, livro.GetPrecoProduto(null, null, 0));
            var rd = doc.InsertAndIntegrate(true);
            Assert.True(rd.IsOk(), rd.GetErrorMessage());
            Plano caixa;
            // A receipt pays the whole total, 10.00 + 2 × 4.00 + 6.00 = 24.00, so the IRS lines
            // count as paid.
            var rr = Documento.CreateRecibo(doc, Sige3AppBase.Now, Pagamento(doc.Total, out caixa));
            Assert.True(rr.IsOk(), rr.GetErrorMessage());
            var ano = new QuabeLor.DatePeriod(DateTime.Today.AddDays(-1), DateTime.Today);
            // The pen (no IRS) never counts; the meals count but for transport, the book for any kind.
            Assert.Equal((14m, 14m, 6m), (cliente.GetTotalIRS(ano, IRSTipo.Ambos), cliente.GetTotalIRS(ano, IRSTipo.Refeicao), cliente.GetTotalIRS(ano, IRSTipo.Transportes)));
            // The period ends yesterday, before the document's date, so nothing counts.
            Assert.Equal(0m, cliente.GetTotalIRS(new QuabeLor.DatePeriod(DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1)), IRSTipo.Ambos));
        }

        [Fact]
        public void UpdateAndIntegrate_RepostsTheChangedDocumentOnce_ANegativeQuantityKeepsThePostedOne()
        {
            Shop();
            var doc = Sale(NewSerie(TiposDocumento.FacturaRecibo), 2);
            Assert.True(doc.InsertAndIntegrate(true).IsOk());
            doc.Linhas[0].Quant = 3;
            var r = doc.UpdateAndIntegrate(true);
            Assert.True(r.IsOk(), r.GetErrorMessage());
            // The change to 3 units is reposted once: the client carries 30.00, not 20.00 plus
            // 30.00.
            Assert.Equal((30.00m, DocumentoStatus.Integrado), (Ledger(doc)[0], Documento.GetByID(Db, doc.ID).Status));
            doc.Linhas[0].Quant = -1;
            // A negative quantity is refused with its own message; the posted 30.00 and the status
            // stay.
            Assert.Equal(QuabeLor.Strings.MioResources.Existem_quantidades_negativas_no_documento, doc.UpdateAndIntegrate(true).GetErrorMessage());
            Assert.Equal((30.00m, DocumentoStatus.Integrado), (Ledger(doc)[0], Documento.GetByID(Db, doc.ID).Status));
        }

        [Fact]
        public void IntegrarDocumentos_PostsTheListsDocuments_OneWithoutStockStaysUnposted()
        {
            Shop();
            // A stock-controlled product with no entry, so c cannot be posted.
            var semStock = NewProduto(5m, p => p.ControlaStock = true);
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            Documento a = Sale(serie, 1), b = Sale(serie, 2), c = Sale(serie, 1);
            c.Linhas.AddNormal(semStock, 1, semStock.GetPrecoProduto(null, null, 0));
            var lista = new DocumentoList(Db);
            foreach (var d in new[] { a, b, c })
            {
                // Each document is only inserted here; IntegrarDocumentos does the posting.
                Assert.True(d.Insert() > 0, d.ErrorMsg());
                lista.Add(d);
            }
            lista.IntegrarDocumentos(true);
            Assert.Equal(new[] { DocumentoStatus.Integrado, DocumentoStatus.Integrado, DocumentoStatus.NotIntegrated }, lista.Select(d => d.Status).ToArray());
            // a and b post 1 and 2 × 10.00; c, refused, posts nothing and sums to 0.
            Assert.Equal(new[] { 10.00m, 20.00m, 0m }, lista.Select(d => Ledger(d)[0]).ToArray());
        }

        [Fact]
        public void InsertAndIntegrateExtorno_PostsACreditNoteAgainstTheSale_ASecondOneIsRefused()
        {
            Shop();
            var venda = Sale(NewSerie(TiposDocumento.FacturaSimplificada), 2);
            Assert.True(venda.InsertAndIntegrate(true).IsOk());
            var ncSerie = NewSerie(TiposDocumento.NotaCredito);
            Func<Documento> credito = () =>
            {
                // Each call builds a new credit note of 2 units that points back at the same sale.
                var nc = new Documento(Db) { refDocumentoExtorno = venda.ID };
                nc.FillTerceiro(ncSerie, Sige3AppBase.Now, cliente);
                nc.Linhas.AddNormal(produto, 2, produto.GetPrecoProduto(null, null, 0));
                return nc;
            };
            var um = credito();
            var r = um.InsertAndIntegrateExtorno(true, venda);
            Assert.True(r.IsOk(), r.GetErrorMessage());
            // The same reversal as Extornar gives: the client is credited 20.00, VAT 3.74 and
            // returns 16.26.
            Assert.Equal(new[] { -20.00m, 0, 3.74m, 16.26m }, Ledger(um));
            Assert.True(Documento.GetByID(Db, venda.ID).IsExtornado());
            var dois = credito();
            Assert.False(dois.InsertAndIntegrateExtorno(true, venda).IsOk());
            // The refused second credit note is not stored.
            Assert.Null(Documento.GetByID(Db, dois.ID));
        }

        [Fact]
        public void IsEsgotado_FollowsTheStockThatEntriesAndSalesMove()
        {
            Shop();
            produto.ControlaStock = true;
            Assert.True(produto.Update());
            // A stock-controlled product with no entry is sold out.
            Assert.True(produto.IsEsgotado());
            var io = new ProdutoIO(Db) { refProduto = produto.ID, Data = Sige3AppBase.Now.AddMinutes(-1), Quant = 3, Tipo = ProdutoIOTipo.Entrada, Descricao = "Entrada" };
            Assert.True(io.Insert() > 0, io.ErrorMsg());
            Assert.False(produto.IsEsgotado());
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            var r4 = Sale(serie, 4).InsertAndIntegrate(true);
            var r3 = Sale(serie, 3).InsertAndIntegrate(true);
            // 4 exceed the 3 in stock: refused; 3 sell it out.
            Assert.Contains(produto.Descricao, r4.GetErrorMessage());
            Assert.True(r3.IsOk(), r3.GetErrorMessage());
            // 3 in, 3 sold: none left, so it is sold out again.
            Assert.Equal(0, produto.GetStock(MioApplication.PostoPC));
            Assert.True(produto.IsEsgotado());
        }

        [Fact]
        public void FechoCaixa_ExecutaConsulta_RecordsTheCountedBalanceCheck()
        {
            Station();
            var caixa = NewPlano("Caixa");
            var contagem = new FechoCaixaNumerarioList(Db);
            contagem.Add(FechoCaixaNumerario.InsertMoney(5m, 2, default(FechoCaixaNumerarioTipos)));
            contagem.Add(FechoCaixaNumerario.InsertMoney(0.5m, 3, default(FechoCaixaNumerarioTipos)));
            // Counted cash: 2 × 5.00 + 3 × 0.50 = 11.50, expected below as the recorded value.
            var r = FechoCaixa.ExecutaConsulta(caixa, Sige3AppBase.Now, null, contagem);
            Assert.True(r.Ok, r.ToString());
            var f = FechoCaixaList.SelectLastByPlanoTipo(Db, caixa, FechoCaixaTipos.ConsultaSaldo);
            Assert.Equal((r.FechoCaixa.ID, 11.50m, false, MioApplication.PostoPC.ID), (f.ID, f.Valor, f.SemContagem, f.refPosto));
        }

        [Fact]
        public void Banco_Update_SavesTheBankUnderItsOwnName_AnotherBanksNameIsRefused()
        {
            Banco a = new Banco(Db) { Nome = "Banco " + Tag() }, b = new Banco(Db) { Nome = "Banco " + Tag() };
            Assert.True(a.Insert() > 0 && b.Insert() > 0);
            Assert.True(a.Update(), a.ErrorMsg());
            // Another bank's name in capitals is still refused, so the name check ignores case.
            b.Nome = a.Nome.ToUpper();
            Assert.False(b.Update());
            Assert.Equal(QuabeLor.Strings.MioResources.EsteNomeJaExiste, b.ErrorMsg());
        }

        [Fact]
        public void IvaPT_GetListInstance_LoadsTheVatTableRows()
        {
            var linha = new IvaPT(Db) { Codigo = Tag(), Descricao = "Isento " + Tag() };
            Assert.True(linha.Insert() > 0);
            var lista = new IvaPT(Db).GetListInstance();
            lista.SelectAll();
            // The row is found by both ID and description among the loaded list.
            Assert.Contains(lista.AsGeneric, o => o is IvaPT x && x.ID == linha.ID && x.Descricao == linha.Descricao);
        }

        [Fact]
        public void Imprimir_ADebitNoteFollowsItsOwnSetting_NotTheInvoices()
        {
            // The settings are written before Imprimir is built.
            Setting("DocumentsPrintFactura", "1");
            Setting("DocumentsPrintNotaDebito", "0");
            var imprimir = new QuabeLor.Business.SIGE3.Params.Documento.Imprimir();
            Assert.Equal((false, true), (imprimir.ByTipo(TiposDocumento.VendaFactura), imprimir.ByTipo(TiposDocumento.NotaDebito)));
        }

        [Fact]
        public void ListClone_RemovingFromACloneLeavesTheOriginal()
        {
            var clientes = new TerceiroList(Db) { new Terceiro(Db), new Terceiro(Db) };
            // Each list type gets two new items and is checked with its own Clone method; the
            // check is repeated for every list type below.
            CloneLeavesTheOriginal(clientes, clientes.Clone);
            var fornecedores = new TerceiroFornecedorList(Db) { new TerceiroFornecedor(Db), new TerceiroFornecedor(Db) };
            CloneLeavesTheOriginal(fornecedores, fornecedores.Clone);
            var processamentos = new QuabeLor.DebitosDirectos.Data.DDMovimentoProcessamentoList(Db) { new QuabeLor.DebitosDirectos.Data.DDProcessamento(Db), new QuabeLor.DebitosDirectos.Data.DDProcessamento(Db) };
            CloneLeavesTheOriginal(processamentos, processamentos.Clone);
            var contagem = new FechoCaixaNumerarioList(Db) { new FechoCaixaNumerario(Db), new FechoCaixaNumerario(Db) };
            CloneLeavesTheOriginal(contagem, contagem.Clone);
            var parametros = new QuabeLor.BusinessLayer.Config.ConfigParamList(Db) { new QuabeLor.BusinessLayer.Config.ConfigParam(Db), new QuabeLor.BusinessLayer.Config.ConfigParam(Db) };
            CloneLeavesTheOriginal(parametros, parametros.Clone);
        }
    }
}
