/*
 * Builds the invoices and credit notes for one billing run and keeps them in one in-memory list,
 * so that repeated calls for the same terceiro can add lines to a document already built. Each
 * public entry point first looks for a matching document in the list and otherwise creates one
 * from the configured series, addresses it and appends it. The settings UmDocumentoPorDependente
 * and EmitirAvencaParaOUtilizador decide the matching: with either on, documents are kept apart
 * per utilizador, or the plain lookups never match at all. The Add methods also register each new
 * document with the parent Processar and insert its header lines through it, and only then add
 * their own priced lines. The parent supplies the database, the processing date and those helpers.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;

using QuabeLor.Business.SIGE3.Apps.Facturacao;

using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;

using NLog;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    class Processar_docs
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Owning processor: gives the database, the date Data used for series lookup, and the
        /// line-insert helpers called for new documents.
        /// </summary>
        Processar _parent;
        /// <summary>
        /// Every document created in this run. All lookups scan it in order and return the first
        /// match.
        /// </summary>
        DocumentoList list;

        /// <summary>
        /// The list is bound to the parent's database, so the parent must already have one when
        /// this is built.
        /// </summary>
        public Processar_docs(Processar parent)
        {
            this._parent = parent;
            list = new DocumentoList(_parent.Database);
        }

        /// <summary>
        /// Returns the same list instance, not a copy, so a caller holding it sees documents added
        /// later.
        /// </summary>
        public DocumentoList Lista
        {
            get { return list; }
        }

        /// <summary>
        /// Returns the FinEstado document for the terceiro if grouping allows, or else a new one.
        /// Unlike the Add methods, a new document is only added to the list: it is not registered
        /// with the parent and gets no header lines.
        /// </summary>
        internal Documento NewDoc(Terceiro terceiro, Utilizador utilizador)
        {
            Documento doc;
            // Gives -1 whenever either per-user setting is on or terceiro is null. In those cases
            // every call creates a new document.
            int n = this.IndexOfTerceiroUtilizador(terceiro);
            if (n != -1)
                doc = this.list[n];
            else
            {
                doc = new Documento(_parent.Database);
                // The series comes from the Fact_FinEstado configuration for the parent's date.
                doc.FillTerceiro(QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(_parent.Data, TipoConfiguracaoSerie.Fact_FinEstado, null), _parent.Data, terceiro);
                doc.Status = DocumentoStatus.Processado;

                // Emitir um documento por todos os dependentes
                if (terceiro != null)
                    Logger.Debug("Processar_docs | NewDoc |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: " + terceiro.Codigo + ", " + terceiro.Nome + " | Dependentes: " + terceiro.Dependentes.Count);
                else
                    Logger.Debug("Processar_docs | NewDoc |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: NULL");

                // EmitirAvencaParaOUtilizador wins over UmDocumentoPorDependente. It addresses the
                // whole document to the user (name and NIF), while the other setting only tags the
                // user ID. utilizador is read without a null check, so it must be set when either
                // setting is on.
                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                {
                    doc.refUtilizador = utilizador.ID;
                    doc.Nome = utilizador.Nome;
                    doc.NIF = utilizador.NContribuinte;
                }
                else if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente)
                    doc.refUtilizador = utilizador.ID;

                // Once it is in the list, later lookups in this run can find and reuse the
                // document.
                list.Add(doc);
            }
            return doc;
        }

        /// <summary>
        /// Same flow as NewDoc, but uses the NCre_FinEstado series and matches existing documents
        /// of type NotaCredito.
        /// </summary>
        internal Documento NewNotaCredito(Terceiro terceiro, Utilizador utilizador)
        {
            Documento doc;
            int n = this.IndexOfNotaCreditoTerceiroUtilizador(terceiro);
            if (n != -1)
                doc = this.list[n];
            else
            {
                doc = new Documento(_parent.Database);
                doc.FillTerceiro(QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(_parent.Data, TipoConfiguracaoSerie.NCre_FinEstado, null), _parent.Data, terceiro);

                // Emitir um documento por todos os dependentes
                if (terceiro != null)
                    Logger.Debug("Processar_docs | NewNotaCredito |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: " + terceiro.Codigo + ", " + terceiro.Nome + " | Dependentes: " + terceiro.Dependentes.Count);
                else
                    Logger.Debug("Processar_docs | NewNotaCredito |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: NULL");

                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                {
                    doc.refUtilizador = utilizador.ID;
                    doc.Nome = utilizador.Nome;
                    doc.NIF = utilizador.NContribuinte;
                }
                else if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente)
                    doc.refUtilizador = utilizador.ID;

                doc.Status = DocumentoStatus.Processado;
                list.Add(doc);
            }
            return doc;
        }

        /// <summary>
        /// Matches on TerceiroID and type FinEstado. Example: for the list [NotaCredito T1,
        /// FinEstado T1], terceiro T1 gives 1.
        /// </summary>
        public int IndexOfTerceiroUtilizador(Terceiro terceiro)
        {
            if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente || QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                return -1;

            if (terceiro == null)
                return -1;

            for (int n = 0; n < this.list.Count; n++)
            {
                if (this.list[n].Terceiro.TerceiroID == terceiro.TerceiroID && this.list[n].TipoDocumentoTipo == TiposDocumento.FinEstado)
                    return n;
            }
            return -1;
        }

        /// <summary>
        /// Used by the Add methods. With either per-user setting on, it also requires refUtilizador
        /// to equal ut.UtilizadorID, so each user of a terceiro gets a separate document. Otherwise
        /// it matches like IndexOfTerceiroUtilizador. ut is read only in the per-user branch.
        /// </summary>
        public int IndexOfTerceiroUtilizadorIgnorarAvencaParaUtilizador(Terceiro terceiro, Utilizador ut)
        {
            if (terceiro == null)
                return -1;

            if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente || QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
            {
                for (int n = 0; n < this.list.Count; n++)
                {
                    if (this.list[n].Terceiro.TerceiroID == terceiro.TerceiroID && this.list[n].refUtilizador == ut.UtilizadorID && this.list[n].TipoDocumentoTipo == TiposDocumento.FinEstado)
                        return n;
                }
            }
            else
            {
                for (int n = 0; n < this.list.Count; n++)
                {
                    if (this.list[n].Terceiro.TerceiroID == terceiro.TerceiroID && this.list[n].TipoDocumentoTipo == TiposDocumento.FinEstado)
                        return n;
                }
            }
            return -1;
        }

        /// <summary>
        /// Credit-note counterpart of IndexOfTerceiroUtilizador. It also returns -1 under either
        /// per-user setting.
        /// </summary>
        public int IndexOfNotaCreditoTerceiroUtilizador(Terceiro terceiro)
        {
            if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente || QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                return -1;

            if (terceiro == null)
                return -1;

            for (int n = 0; n < this.list.Count; n++)
            {
                if (this.list[n].Terceiro.TerceiroID == terceiro.TerceiroID && this.list[n].TipoDocumentoTipo == TiposDocumento.NotaCredito)
                    return n;
            }
            return -1;
        }

        /// <summary>
        /// Finds or creates the document, groups the cart items, then adds one priced line per
        /// group. A group's description line and its source items are added only when it has items.
        /// </summary>
        internal void AddCestroCompra(CestoCompraProdutosList clista, Terceiro terceiro, double percentagem, Utilizador ut, ProcessamentoUtilizador pu, Processamento proc)
        {
            QuabeLor.Applications.MioApplicationBase.Log("AddCestroCompra" + clista.Count.ToString());

            Documento doc;
            // The per-user lookup is used here, so under the per-user settings a reused document
            // always belongs to this same ut.
            int n = this.IndexOfTerceiroUtilizadorIgnorarAvencaParaUtilizador(terceiro, ut);
            if (n != -1)
            {
                doc = this.list[n];
                QuabeLor.Applications.MioApplicationBase.Log("ExistingDoc");
            }
            else
            {
                QuabeLor.Applications.MioApplicationBase.Log("NewDoc");

                doc = new Documento(_parent.Database);
                doc.FillTerceiro(QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(_parent.Data, TipoConfiguracaoSerie.Fact_FinEstado, null), _parent.Data, terceiro);
                doc.Status = DocumentoStatus.Processado;

                // Emitir um documento por todos os dependentes
                if (terceiro != null)
                    Logger.Debug("Processar_docs | AddCestroCompra |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: " + terceiro.Codigo + ", " + terceiro.Nome + " | Dependentes: " + terceiro.Dependentes.Count);
                else
                    Logger.Debug("Processar_docs | AddCestroCompra |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: NULL");

                // Unlike NewDoc, ut is checked for null here, so a null user leaves the document
                // untagged.
                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador && ut != null)
                {
                    doc.refUtilizador = ut.ID;
                    doc.Nome = ut.Nome;
                    doc.NIF = ut.NContribuinte;
                }
                else if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente && ut != null)
                    doc.refUtilizador = ut.ID;


                // These registration and header-line calls run only for a new document, so a
                // reused one never gets its header lines twice.
                list.Add(doc);
                _parent.AddProcessamentoDocumento(terceiro, pu, doc);
                _parent.InsertLinhaProcessamento(doc, proc);
                _parent.InsertLinhaNome(doc, ut);
                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.DocumentoAnoTurma)
                    _parent.InsertLinhaAnoTurma(doc, ut, proc);
            }

            // AddToList places each cart item into the grouping. The groups then drive one product
            // line each below.
            CescoCompraProdutoGroupList lst = new CescoCompraProdutoGroupList();
            foreach (CestoCompraProdutos item in clista)
            {
                lst.AddToList(item);
            }

            foreach (CescoCompraProdutoGroup group in lst)
            {

                // Unit price is group.Valor × percentagem, for example 50 × 0.8 = 40. The quantity
                // is converted from decimal to double.
                DocumentoLinha Linha = doc.Linhas.AddNormal(group.Produto, (double)group.Quantidade, new PrecoProduto(group.Valor * (decimal)percentagem, decimal.Zero));
                // With ForcaSelecaoUtilizador on, a line that has no user yet (refUtilizador 0) is
                // stamped with this user.
                if (ut != null && QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.ForcaSelecaoUtilizador && Linha.refUtilizador == 0)
                    Linha.refUtilizador = ut.UtilizadorID;

                // The text line follows its product line, and only when the group holds source
                // items.
                if (group.Lista.Count > 0)
                    doc.Linhas.AddTexto(group.Descricao);
                // The source cart items are kept on the document along with the lines built from
                // them.
                doc.ProdutosCesto.AddRange(group.Lista);
            }
            QuabeLor.Applications.MioApplicationBase.Log("docs:" + this.list.Count);
        }

        /// <summary>
        /// Adds one line of quantity 1 priced at saldo to the found or created document, and
        /// records saldo as a CestoCompraProdutos entry. terceiro is read before any other step, so
        /// it must not be null. For one specific terceiro ID the method returns at once.
        /// </summary>
        internal void AddParaFaturar(decimal saldo, Terceiro terceiro, double percentagem, Utilizador ut, ProcessamentoUtilizador pu, Processamento proc)
        {
            if (terceiro.ID == 40735)
                return;

            QuabeLor.Applications.MioApplicationBase.Log("AddParaFaturar: " + saldo);
            Documento doc;
            int n = this.IndexOfTerceiroUtilizadorIgnorarAvencaParaUtilizador(terceiro, ut);
            if (n != -1)
            {
                doc = this.list[n];
                QuabeLor.Applications.MioApplicationBase.Log("ExistingDoc");
            }
            else
            {
                QuabeLor.Applications.MioApplicationBase.Log("NewDoc");

                doc = new Documento(_parent.Database);
                doc.FillTerceiro(QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(_parent.Data, TipoConfiguracaoSerie.Fact_FinEstado, null), _parent.Data, terceiro);
                doc.Status = DocumentoStatus.Processado;

                // Emitir um documento por todos os dependentes
                if (terceiro != null)
                    Logger.Debug("Processar_docs | AddCestroCompra |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: " + terceiro.Codigo + ", " + terceiro.Nome + " | Dependentes: " + terceiro.Dependentes.Count);
                else
                    Logger.Debug("Processar_docs | AddCestroCompra |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: NULL");

                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador && ut != null)
                {
                    doc.refUtilizador = ut.ID;
                    doc.Nome = ut.Nome;
                    doc.NIF = ut.NContribuinte;
                }
                else if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente && ut != null)
                    doc.refUtilizador = ut.ID;

                list.Add(doc);
                _parent.AddProcessamentoDocumento(terceiro, pu, doc);
                _parent.InsertLinhaProcessamento(doc, proc);
                _parent.InsertLinhaNome(doc, ut);
                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.DocumentoAnoTurma)
                    _parent.InsertLinhaAnoTurma(doc, ut, proc);
            }

            // The product is loaded by its fixed ID on every call.
            Produto p = QuabeLor.Business.Produtos.Produto.GetByID(20952);
            DocumentoLinha Linha = doc.Linhas.AddNormal(p, 1, new PrecoProduto(saldo, decimal.Zero));
            if (ut != null && QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.ForcaSelecaoUtilizador && Linha.refUtilizador == 0)
                Linha.refUtilizador = ut.UtilizadorID;

            // One record per call, so a reused document keeps each user's balance beside its
            // line.
            CestoCompraProdutos paraFaturar = new CestoCompraProdutos(_parent.Database);
            paraFaturar.Data = DateTime.Now;
            paraFaturar.refProduto = p.ID;
            paraFaturar.Valor = saldo;
            // ut is read here without a null check, so this path needs a user.
            paraFaturar.refUtilizador = ut.ID;
            doc.ProdutosParaFaturcao.Add(paraFaturar);

            QuabeLor.Applications.MioApplicationBase.Log("docs:" + this.list.Count);
        }

        /// <summary>
        /// Finds or creates the document, then compares two totals taken from the user's stored
        /// documents. It adds two balancing lines, one per VAT rate, only when the totals differ. A
        /// document created here stays in the list even when false is returned.
        /// </summary>
        internal bool AddFaturarAutorizacaoCredito(Terceiro terceiro, double percentagem, Utilizador ut, ProcessamentoUtilizador pu, Processamento proc)
        {
            Documento doc;
            int n = this.IndexOfTerceiroUtilizadorIgnorarAvencaParaUtilizador(terceiro, ut);
            if (n != -1)
            {
                doc = this.list[n];
                QuabeLor.Applications.MioApplicationBase.Log("ExistingDoc");
            }
            else
            {
                QuabeLor.Applications.MioApplicationBase.Log("NewDoc");

                doc = new Documento(_parent.Database);
                doc.FillTerceiro(QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(_parent.Data, TipoConfiguracaoSerie.Fact_FinEstado, null), _parent.Data, terceiro);
                doc.Status = DocumentoStatus.Processado;

                // Emitir um documento por todos os dependentes
                if (terceiro != null)
                    Logger.Debug("Processar_docs | AddCestroCompra |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: " + terceiro.Codigo + ", " + terceiro.Nome + " | Dependentes: " + terceiro.Dependentes.Count);
                else
                    Logger.Debug("Processar_docs | AddCestroCompra |UmDocumentoPorDependente: " + QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: NULL");

                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador && ut != null)
                {
                    doc.refUtilizador = ut.ID;
                    doc.Nome = ut.Nome;
                    doc.NIF = ut.NContribuinte;
                }
                else if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente && ut != null)
                    doc.refUtilizador = ut.ID;

                list.Add(doc);
                _parent.AddProcessamentoDocumento(terceiro, pu, doc);
                _parent.InsertLinhaProcessamento(doc, proc);
                _parent.InsertLinhaNome(doc, ut);
                if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.DocumentoAnoTurma)
                    _parent.InsertLinhaAnoTurma(doc, ut, proc);
            }

            // A separate list loaded from the database for this user over a fixed period. It is
            // not the run's list.
            DocumentoList docList = new DocumentoList(_parent.Database);
            docList.SelectRowByPeriodoUtilizador(new DateTime(2024, 05, 01), new DateTime(2024, 05, 31), ut.ID);

            // FACL and NC documents with refPosto 6 are netted: FACL adds its Total and NC
            // subtracts it.
            List<Documento> FaturasReposicoesFem = docList.FindAll(o => o.refPosto == 6 && (o.TipoDocumentoTipo == TiposDocumento.FACL || o.TipoDocumentoTipo == TiposDocumento.NC));
            decimal totalFaturasReposicoesFem = 0;
            foreach (Documento faturaReposicao in FaturasReposicoesFem)
            {
                // Example: one FACL of 100 and one NC of 30 give 70.
                totalFaturasReposicoesFem += faturaReposicao.TipoDocumentoTipo == TiposDocumento.FACL ? faturaReposicao.Total : -faturaReposicao.Total;
            }
            // CR documents with refPosto 12 are summed as they are.
            List<Documento> AdiantamentosFem = docList.FindAll(o => o.refPosto == 12 && o.TipoDocumentoTipo == TiposDocumento.CR);
            decimal totalAdiantamentosFem = 0;
            foreach (Documento adiantamentoFem in AdiantamentosFem)
            {
                totalAdiantamentosFem += adiantamentoFem.Total;
            }

            // When both totals match, for example 70 and 70, no line is added and the result is
            // false.
            if (totalFaturasReposicoesFem == totalAdiantamentosFem)
                return false;

            // Splits the netted documents by the line's VAT rate, using TotalComIva with the same
            // sign rule. Lines at any other rate are not counted.
            decimal totalDocsIva13 = 0;
            decimal totalDocsIva23 = 0;
            foreach (Documento fcl in FaturasReposicoesFem)
            {
                foreach (DocumentoLinha fclLinha in fcl.Linhas)
                {
                    if (fclLinha.IvaTaxa == 0.13)
                        totalDocsIva13 += fcl.TipoDocumentoTipo == TiposDocumento.FACL ? fclLinha.TotalComIva : -fclLinha.TotalComIva;
                    if (fclLinha.IvaTaxa == 0.23)
                        totalDocsIva23 += fcl.TipoDocumentoTipo == TiposDocumento.FACL ? fclLinha.TotalComIva : -fclLinha.TotalComIva;
                }
            }
            decimal totalAdiantIva13 = 0;
            decimal totalAdiantIva23 = 0;
            foreach (Documento adiantamento in AdiantamentosFem)
            {
                foreach (DocumentoLinha adiantamentoLinha in adiantamento.Linhas)
                {
                    if (adiantamentoLinha.IvaTaxa == 0.13)
                        totalAdiantIva13 += adiantamentoLinha.TotalComIva;
                    if (adiantamentoLinha.IvaTaxa == 0.23)
                        totalAdiantIva23 += adiantamentoLinha.TotalComIva;
                }
            }
            // Difference at 13%, for example 50 − 30 = 20. The line is added even when the
            // difference is zero or negative.
            decimal diferenca13 = totalDocsIva13 - totalAdiantIva13;
            Produto p13 = QuabeLor.Business.Produtos.Produto.GetByID(21669);
            DocumentoLinha linha13 = doc.Linhas.AddNormal(p13, 1, new PrecoProduto(diferenca13, decimal.Zero));
            if (ut != null && QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.ForcaSelecaoUtilizador && linha13.refUtilizador == 0)
                linha13.refUtilizador = ut.UtilizadorID;

            // Same for 23%. Past the check, both lines are always added.
            decimal diferenca23 = totalDocsIva23 - totalAdiantIva23;
            Produto p23 = QuabeLor.Business.Produtos.Produto.GetByID(21668);
            DocumentoLinha linha23 = doc.Linhas.AddNormal(p23, 1, new PrecoProduto(diferenca23, decimal.Zero));
            if (ut != null && QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.ForcaSelecaoUtilizador && linha23.refUtilizador == 0)
                linha23.refUtilizador = ut.UtilizadorID;

            QuabeLor.Applications.MioApplicationBase.Log("docs:" + this.list.Count);
            // true means the two balancing lines were added.
            return true;
        }
    }
}
