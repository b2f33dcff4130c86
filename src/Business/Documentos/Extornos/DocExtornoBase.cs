/*
 * Builds the reversing document for an existing Documento. The static Extornar methods check the
 * source, wrap it in an instance that holds it as _doc, and pass it by document type to one
 * private builder. Each builder looks up the series set up for the date, creates a temporary
 * Documento on the same database, copies the source header, links it back through
 * refDocumentoExtorno, then adds lines. Every path returns an ExtornoResults with the new
 * document, the source and a status. Several builders also change the source: they cut line
 * quantities down to what is not yet reversed, and ReciboAdiantamento deletes receipt links.
 */
using System;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Licences;

namespace QuabeLor.Business.Documentos.Extornos
{
    public class DocExtornoBase
    {
        /// <summary>
        /// The document being reversed. Every builder reads its header and lines, and Ticket,
        /// Factura and DocumentoInterno overwrite its line quantities.
        /// </summary>
        private Documento _doc;

        public DocExtornoBase(Documento doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// Reverses a top-up. When testaSaldo is true, the account must still hold the full amount.
        /// The result is one value line for the source total including VAT.
        /// </summary>
        private ExtornoResults Carregamento(bool TransStart, out Documento doc, DateTime data, bool testaSaldo)
        {
            doc = null;
			// Example: SaldoInv 30 and TotalComIva 50 return SaldoInsuficiente before any series
			// lookup, with doc left null.
			if (testaSaldo && _doc.Conta.SaldoInv < _doc.Totais.TotalComIva)
				return new ExtornoResults(ExtornoResult.SaldoInsuficiente());
            // When no series is set up for this configuration on the given date, the method
            // returns FaltaConfigurarSerie and doc stays null, so callers must check Result before
            // using Documento.
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.RetomaCarregamento);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            // The new document is filled from the series and the source account, then inserted as
            // temporary. Only after that are the header fields copied over it, the same order
            // every builder uses.
            doc = new Documento(_doc.Database);
            doc.FillUtilizador(tp, data, _doc.Conta);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            // Links the reversal to its source. Extornar rejects most document types whose
            // refDocumentoExtorno is above zero, so this link also blocks reversing the reversal.
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            // One line carries the whole amount. For example, a source TotalComIva of 50 gives a
            // single line priced 50 with a second price argument of 0.
            doc.Linhas.AddValor(_doc.Descricao, new PrecoProduto(_doc.Totais.TotalComIva, 0));
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Same construction as Carregamento, but with the ValeAntecipado series and no balance
        /// check.
        /// </summary>
        private ExtornoResults Vale(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.ValeAntecipado);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillUtilizador(tp, data, _doc.Conta);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            doc.Linhas.AddValor(_doc.Descricao, new PrecoProduto(_doc.Totais.TotalComIva, 0));
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Handles TicketAlmoco, RegularizaTicketAlmoco and TicketAlmocoRegularizado. Only the
        /// TicketAlmoco type takes the NtTicketRefeição series; the other two take TicketRefeição.
        /// </summary>
        private ExtornoResults Ticket(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            TipoDocumentoSerie tp;
            if (_doc.TipoDocumentoTipo == TiposDocumento.TicketAlmoco)
                tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.NtTicketRefeição);
            else
                tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.TicketRefeição);

            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillUtilizador(tp, data, _doc.Conta);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            // The heading text depends on the licence region being 3 and on whether the new and
            // source totals are equal at this point. Otherwise it uses the localized "Referente_a"
            // prefix.
            if (Licenca.Regiao == 3 && doc.Total == _doc.Total)
            {
                doc.Linhas.AddTexto("Anulação de " + _doc.Descricao);
            }
            else
                doc.Linhas.AddTexto(MioResources.Referente_a + " " + _doc.Descricao);

            // Each source line's Quant is overwritten with its unreversed remainder before
            // copying, so the source document is changed. Lines with no product (refProduto 0) are
            // always copied. Product lines are copied only if something remains. Example: Quant 5
            // with 2 already reversed copies a line of 3; with 5 reversed the line is skipped.
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                _doc.Linhas[i].Quant = _doc.Linhas[i].Quant - _doc.GetQuantEstornada(_doc.Linhas[i]);
                if (_doc.Linhas[i].refProduto == 0 || _doc.Linhas[i].Quant > 0)
                    doc.Linhas.Add(_doc.Linhas[i].NewLine());
            }
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Used for both FaturaSimplificada and FaturaGlobal. It always takes the FaturaEletronica
        /// series and fills the header from the source third party.
        /// </summary>
        private ExtornoResults Factura(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.FaturaEletronica);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillTerceiro(tp, data, _doc.Terceiro);
            doc.InsertTemp();
            // The user reference is carried over only when the source has both a third party and a
            // user.
            if (_doc.Terceiro != null && _doc.Utilizador != null)
            {
                doc.refUtilizador = _doc.refUtilizador;
            }
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            // In region 3 the heading reads as a cancellation or a correction, depending on
            // whether the totals match. Elsewhere it cites the source invoice number from
            // NumAsStr.
            if(Licenca.Regiao == 3)
            {
                if(doc.Total == _doc.Total)
                    doc.Linhas.AddTexto("Anulação de " + _doc.Descricao);
                else
                    doc.Linhas.AddTexto("Retificação de " + _doc.Descricao);
            }
            else
                doc.Linhas.AddTexto(MioResources.Referente_a_fatura + " " + _doc.NumAsStr);

            // Same netting rule as Ticket: non-product lines are always copied, and product lines
            // only when their unreversed remainder is positive.
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                _doc.Linhas[i].Quant = _doc.Linhas[i].Quant  -_doc.GetQuantEstornada(_doc.Linhas[i]);
                if (_doc.Linhas[i].refProduto == 0 || _doc.Linhas[i].Quant > 0)
                {
                    // Refeicao is read from the source line and set on the copy explicitly, and
                    // the copy is attached to the new document before it is added.
                    var r = _doc.Linhas[i].Refeicao;
                    var lin = _doc.Linhas[i].NewLine();
                    lin.Documento = doc;
                    lin.Refeicao = r;
                    // A product line with VAT rate 0 and no exemption reason code gets an
                    // exemption reason. It comes from the product's own VAT entry when that rate
                    // is 0; otherwise it comes from the first VAT entry in the database with tax
                    // 0.
                    if (lin.Produto != null && lin.IvaTaxa == 0 && lin.MotivoCodigoIva.Length == 0)
                    {
                        var iva = lin.Produto.Iva;
                        if (iva.Taxa != 0)
                        {
                            iva = null;
                            var list = new IvaList(Sige3AppBase.Database);
                            list.SelectRowByTax(0);
                            // When no zero-rate VAT entry exists, iva stays null and the line
                            // keeps its empty reason.
                            if (list.Count > 0)
                                iva = list[0];
                        }
                        if (iva != null)
                        {
                            lin.MotivoIva = iva.Motivo;
                            lin.MotivoCodigoIva = iva.MotivoCodigo;
                        }
                    }
                    doc.Linhas.Add(lin);
                }
            }

            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Reverses a payment record with one value line for the source Total, not
        /// Totais.TotalComIva as the top-up and voucher builders use.
        /// </summary>
        private ExtornoResults Recibo(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.RegistoPagamento);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillTerceiro(tp, data, _doc.Terceiro);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            doc.Linhas.AddValor(_doc.Descricao, new PrecoProduto(_doc.Total, 0));
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Reverses an advance receipt. It adds a receipt line for the negated amount GetPorPagar
        /// returns, then deletes the stored receipt links for the source. The deletion happens
        /// while the result is being built, even though the new document is only temporary.
        /// </summary>
        private ExtornoResults ReciboAdiantamento(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.ReciboAdiantamento);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillTerceiro(tp, data, _doc.Terceiro);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            // Example: if GetPorPagar returns 100, the receipt line is added with -100.
            doc.Linhas.AddRecibo(_doc, -_doc.GetPorPagar());
            DocumentoReciboList list = new DocumentoReciboList(Sige3AppBase.Database);
            list.SelectByRecibo(_doc);
            list.ForEach(p => p.Delete());
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Copies every source line as is, with no netting against quantities already reversed.
        /// </summary>
        private ExtornoResults VendaDinheiro(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.VendaADinheiro);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            // The header comes from the third party when the source has one; otherwise it comes
            // from the source user.
            if (_doc.Terceiro != null)
                doc.FillTerceiro(tp, data, _doc.Terceiro);
            else
                doc.FillUtilizador(tp, data, _doc.Utilizador);

            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            for (int i = 0; i < _doc.Linhas.Count; i++)
                doc.Linhas.Add(_doc.Linhas[i].NewLine());

            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Reverses a debit note. Unlike Factura, refUtilizador is copied without condition, and
        /// every line is copied in full.
        /// </summary>
        private ExtornoResults NotaDebito(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.NotaDebito);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillTerceiro(tp, data, _doc.Terceiro);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refUtilizador = _doc.refUtilizador;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            // Region 3 uses a fixed correction heading; other regions use the localized
            // "Referente_a" prefix with the description.
            if (Licenca.Regiao == 3)
                doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
            else
                doc.Linhas.AddTexto(MioResources.Referente_a + " " + _doc.Descricao);
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                var linha = _doc.Linhas[i].NewLine();
                doc.Linhas.Add(linha);
            }

            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Like NotaDebito, but each copied line also gets the source line's Refeicao.
        /// </summary>
        private ExtornoResults NotaCredito(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.NotaCredito);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillTerceiro(tp, data, _doc.Terceiro);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refUtilizador = _doc.refUtilizador;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            if (Licenca.Regiao == 3)
                doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
            else
                doc.Linhas.AddTexto(MioResources.Referente_a + " " + _doc.Descricao);
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                var linha = _doc.Linhas[i].NewLine();
                linha.Refeicao = _doc.Linhas[i].Refeicao;
                doc.Linhas.Add(linha);
            }

            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Reverses a cash entry under the EntradaNumerário series. The header comes from the
        /// source user, and one value line holds TotalComIva, passed directly rather than wrapped
        /// in a PrecoProduto.
        /// </summary>
        private ExtornoResults EntregaNumerario(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.EntradaNumerário);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillUtilizador(tp, data, _doc.Utilizador);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            doc.Linhas.AddValor(_doc.Descricao, _doc.Totais.TotalComIva);
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }

        /// <summary>
        /// Reverses as of Sige3AppBase.Now, with the balance check turned on.
        /// </summary>
        internal static ExtornoResults Extornar(bool TransStart, Documento documento, out Documento doc)
        {
            return Extornar(TransStart, documento, out doc, Sige3AppBase.Now, true);
        }

        /// <summary>
        /// Checks the input in order: a null document, an unknown type, then an existing reversal
        /// link, each with its own status. The first failing check decides the result, and doc
        /// stays null.
        /// </summary>
        internal static ExtornoResults Extornar(bool TransStart, Documento documento, out Documento doc, DateTime data, bool testaSaldo)
        {
            doc = null;
            if (documento == null)
                return new ExtornoResults(ExtornoResult.Documento_não_indicado());
            var ext = new DocExtornoBase(documento);
            if (ext._doc.TipoDocumento == null)
                return new ExtornoResults(ExtornoResult.TipoDesconhecido());
            // NotaCredito, NotaDebito and DocumentoInterno may be reversed even when they already
            // carry a refDocumentoExtorno. Every other type is then refused as already reversed.
            if (ext._doc.refDocumentoExtorno > 0 && ext._doc.TipoDocumentoTipo != TiposDocumento.NotaCredito && ext._doc.TipoDocumentoTipo != TiposDocumento.NotaDebito && ext._doc.TipoDocumentoTipo != TiposDocumento.DocumentoInterno)
                return new ExtornoResults(ExtornoResult.DocumentoJaExtornado());

            // The switch reads TipoDocumento.Tipo, while the check above reads TipoDocumentoTipo.
            switch (ext._doc.TipoDocumento.Tipo)
            {
                case TiposDocumento.VendaADinheiro:
                    return ext.VendaDinheiro(TransStart, out doc, data);
                case TiposDocumento.FaturaSimplificada:
                    return ext.Factura(TransStart, out doc, data);
                case TiposDocumento.FaturaGlobal:
                    return ext.Factura(TransStart, out doc, data);
                case TiposDocumento.Cheque:
                    return ext.Vale(TransStart, out doc, data);
                case TiposDocumento.TicketAlmoco:
                    return ext.Ticket(TransStart, out doc, data);
                case TiposDocumento.Recibo:
                    return ext.Recibo(TransStart, out doc, data);
                case TiposDocumento.NotaCredito:
                    return ext.NotaCredito(TransStart, out doc, data);
                case TiposDocumento.NotaDebito:
                    return ext.NotaDebito(TransStart, out doc, data);
                case TiposDocumento.RetomaCarregamento:
                    return ext.Carregamento(TransStart, out doc, data, testaSaldo);
                case TiposDocumento.EntradaNumerario:
                    return ext.EntregaNumerario(TransStart, out doc, data);
                case TiposDocumento.DocumentoInterno:
                    return ext.DocumentoInterno(TransStart,out doc,data);
                // Obra, Nota, NotaDeposito and NotaCaucao break out of the switch and get
                // EsteTipoDocumentoNaoPodeSerExtornado.
                case TiposDocumento.Obra:
                    break;
                case TiposDocumento.Nota:
                    break;
                case TiposDocumento.NotaDeposito:
                    break;
                case TiposDocumento.NotaCaucao:
                    break;
                // Returns Ok with no new document, so doc stays null even though the result is
                // successful.
                case TiposDocumento.TicketEntregaNumerario:
                    return new ExtornoResults(ExtornoResult.Ok());
                case TiposDocumento.GuiaRemessa:
                    return ext.DocumentoInterno(TransStart, out doc, data);
                case TiposDocumento.GuiaTransporte:
                    return ext.DocumentoInterno(TransStart, out doc, data);
                case TiposDocumento.ReciboAdiantamento:
                    return ext.ReciboAdiantamento(TransStart, out doc, data);
                case TiposDocumento.RegularizaTicketAlmoco:
                    return ext.Ticket(TransStart, out doc, data);
                case TiposDocumento.TicketAlmocoRegularizado:
                    return ext.Ticket(TransStart, out doc, data);
                // Any type not listed here is reported as TipoDesconhecido.
                default:
                    {
                        return new ExtornoResults(ExtornoResult.TipoDesconhecido());
                    }
            }
            return new ExtornoResults(ExtornoResult.EsteTipoDocumentoNaoPodeSerExtornado());
        }

        /// <summary>
        /// Shared by DocumentoInterno, GuiaRemessa and GuiaTransporte. All three take the
        /// DocumentoInterno series and the source third party.
        /// </summary>
        private ExtornoResults DocumentoInterno(bool TransStart, out Documento doc, DateTime data)
        {
            doc = null;
            var tp = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.DocumentoInterno);
            if (tp == null)
                return new ExtornoResults(ExtornoResult.FaltaConfigurarSerie());
            doc = new Documento(_doc.Database);
            doc.FillTerceiro(tp, data, _doc.Terceiro);
            doc.InsertTemp();
            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;
            // Outside region 3 the heading names the source by its localized internal-document
            // label and its number.
            if (Licenca.Regiao == 3)
                doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
            else
                doc.Linhas.AddTexto(MioResources.Referente_a + " " + MioResources.DocumentoInterno + " " + _doc.NumAsStr);
            // Same netting rule as Ticket: the source quantities are overwritten with their
            // unreversed remainder.
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                _doc.Linhas[i].Quant = _doc.Linhas[i].Quant - _doc.GetQuantEstornada(_doc.Linhas[i]);
                if (_doc.Linhas[i].refProduto == 0 || _doc.Linhas[i].Quant > 0)
                    doc.Linhas.Add(_doc.Linhas[i].NewLine());
            }
            return new ExtornoResults(doc, _doc, ExtornoResult.Ok());
        }
    }
}
