/*
 * Turns each user's recurring fees, basket purchases, billing-account balance and credit
 * authorisations into invoice and credit-note documents, and records the whole run as a
 * Processamento. ProcessarDocumentos inserts the run header, then calls ProcessarUtilizador once
 * per user. ProcessarUtilizador builds a ProcessamentoAvenca per fee and dependant, then calls
 * ProcessarTerceiro for each dependant, which fills in-memory documents through the shared
 * Processar_docs helper. Only after every user is handled does GravarProcessamento write users,
 * documents and their links. The run-level settings (Data, ProcessamentoTipo and the basket and
 * billing flags) are stored in fields, so they must be set before ProcessarDocumentos and stay
 * fixed during it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Tipos;
using System.Windows.Forms;
using System.Diagnostics;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.SIGE3.Apps.Facturacao;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Business.Documentos;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Planos;
using QuabeLor.Types.Enums2;
using QuabeLor.Applications;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{

    /// <summary>
    /// Classe para Processar facturas com base em Produtos / utilizadore / avencas
    /// </summary>
    public class Processar
    {
        private Sige3Database _database;
        private TipoDocumentoSerie _serie;
        DateTime _data;
        UtilizadorList _utilizadores;
        TerceiroDependenteList _dependentes;
        Processar_docs _docs;
        /// <summary>
        /// Basket cut-off date, set by ProcessarDocumentos and read by ProcessarTerceiro for every
        /// dependant.
        /// </summary>
        DateTime DataCesto;
        /// <summary>
        /// Date whose end-of-day balance on the billing account is invoiced when
        /// CompraParaFaturacao is on.
        /// </summary>
        DateTime DataParaFaturar;
        /// <summary>
        /// Replaced with a new list at the start of every GravarProcessamento call.
        /// </summary>
        DocumentoList docl;
        /// <summary>
        /// Per-run switches copied from ProcessarDocumentos arguments; they decide whether
        /// ProcessarTerceiro adds billing-account and credit-authorisation documents.
        /// </summary>
        bool CompraParaFaturacao = false;
        bool CompraAutorizacaoCredito = false;
        EventProcessarError _onError;
        EventProcessarProgress _onProgress;
        EventProcessarProgressMsg _onProgressMsg;
        public Processar(Sige3Database database)
        {
            this._database = database;
        }

        /// <summary>
        /// Chooses which branch ProcessarTerceiro may take: Facturas blocks the credit-note branch
        /// and NotasDeCredito blocks the invoice branch.
        /// </summary>
        public ProcessamentoPrevioTipos ProcessamentoTipo { get; set; }

        public Sige3Database Database
        {
            get { return _database; }
        }

        public TipoDocumentoSerie Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Processing date: copied to the run header, used to filter dependants by period, and
        /// passed to the fee methods that decide what is billable.
        /// </summary>
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public UtilizadorList Utilizadores
        {
            get { return GetUtilizadores(); }
            set { _utilizadores = value; }
        }

        /// <summary>
        /// Lazily creates an empty list when none was assigned, so a run without a set user list
        /// processes nobody rather than failing.
        /// </summary>
        UtilizadorList GetUtilizadores()
        {
            if (_utilizadores != null) return _utilizadores;
            _utilizadores = new UtilizadorList(this.Database);
            return _utilizadores;
        }

        TerceiroDependenteList Dependentes
        {
            get { return GetDependentes(); }
        }

        /// <summary>
        /// Loads every dependant link on first use and caches it for the life of this object.
        /// </summary>
        TerceiroDependenteList GetDependentes()
        {
            if (_dependentes != null) return _dependentes;
            _dependentes = new TerceiroDependenteList(this.Database);
            _dependentes.SelectAll();
            return _dependentes;
        }

        Processar_docs docs { get { return GetDocs(); } }

        /// <summary>
        /// One Processar_docs is created per Processar and reused, so all users and dependants in a
        /// run share the same document helper and its state.
        /// </summary>
        Processar_docs GetDocs()
        {
            if (_docs != null) return _docs;
            _docs = new Processar_docs(this);
            return _docs;
        }

        /// <summary>
        /// Runs a full billing pass over Utilizadores and returns the saved run; nothing for the
        /// users is saved until every user has been processed in memory.
        /// </summary>
        public Processamento ProcessarDocumentos(bool TransStart, String text, DateTime dataCesto, bool compraParaFaturacao, bool compraAutorizacaoCredito, DateTime dataParaFaturar)
        {
            MioApplicationBase.Log("ProcessarDocumentos");
            // Stored in fields because ProcessarTerceiro reads them deep inside the per-user loop
            // rather than taking them as parameters.
            this.DataCesto = dataCesto;
            this.DataParaFaturar = dataParaFaturar;
            CompraParaFaturacao = compraParaFaturacao;
            CompraAutorizacaoCredito = compraAutorizacaoCredito;
            EventProgressMsg(MioResources.ProcessarUtilizadores);
            Processamento processamento = new Processamento(this.Database);
            processamento.Data = this.Data;
            processamento.Inicio = Sige3AppBase.Now;
            // Starts true and is ANDed with each user's result, so a single failed user marks the
            // whole run incomplete; e.g. three users with the second failing leaves Completo
            // false.
            processamento.Completo = true;
            processamento.Descricao = text;
            // The header is inserted before the loop so error records created by
            // AddProcessamentoErro can refer to an existing run.
            processamento.Insert();
            // Progress is (i+1)/Count, so four users report 0.25, 0.5, 0.75 and 1.0.
            for (int i = 0; i < Utilizadores.Count; i++)
            {
                //Percentagem
                EventProgress((double)(i + 1) / (double)Utilizadores.Count);
                //Processamento para cada utilizador
                ProcessamentoUtilizador procUts = ProcessarUtilizador(processamento, Utilizadores[i]);
                processamento.ProcessamentoUtilizadores.Add(procUts);
                //Se tudo correu bem está completo
                processamento.Completo = processamento.Completo && procUts.Processado;
            }
            //Fim do processamento total
            processamento.Fim = Sige3AppBase.Now;
            //Gravar Tudo
            EventProgressMsg(MioResources.GravarDocumentos);
            // Persists users and documents in a second pass, reporting progress again from the
            // start.
            GravarProcessamento(TransStart, processamento);
            EventProgressMsg(MioResources.ProcessamentoEfectuado);
            return processamento;
        }
       
        /// <summary>
        /// Unlike the normal path, this record is inserted immediately, so a user's error is stored
        /// even if the later save pass stops.
        /// </summary>
        ProcessamentoUtilizador AddProcessamentoErro(Processamento proc, Utilizador ut, String erro, bool Processado)
        {
            ProcessamentoUtilizador procUts = new ProcessamentoUtilizador(Sige3AppBase.Database);
            procUts.ErrorMessage = erro;
            procUts.Processado = Processado;
            procUts.Utilizador = ut;
            procUts.Processamento = proc;
            procUts.Insert();
            return procUts;

        }

        /// <summary>
        /// Builds one ProcessamentoUtilizador for a user; it returns an error record when no
        /// dependant is active on the date or when no dependant produced anything billable.
        /// </summary>
        ProcessamentoUtilizador ProcessarUtilizador(Processamento proc, Utilizador ut)
        {
            //Filtra os dependentes mediante as datas
            ut.Dependentes.Filter(delegate(TerceiroDependente p)
            {
                if (!p.UsaDatas) return true;
                // This excludes a dependant whose period starts after the processing date, or ends
                // before it. MioCompare.Dates is positive when its second argument is
                // later. Dependants with UsaDatas off are always kept.
                if (MioCompare.Dates(proc.Data, p.DataInicio) > 0) return false;
                if (MioCompare.Dates(p.DataFim, proc.Data) > 0) return false;
                return true;
            });
            // No dependant in range means nobody to bill, so the user is recorded as not linked to
            // a client and no fees are looked at.
            if (ut.Dependentes.Count == 0) return AddProcessamentoErro(proc, ut, MioResources.UtilizadorNaoLigadoCliente, false);
            //Processamento para o utilizador
            ProcessamentoUtilizador procUts = new ProcessamentoUtilizador(Sige3AppBase.Database);
            procUts.ForceProcessamento(proc);
            procUts.ForceUtilizador(ut);
            //Avencas - que pertencem ao utilizador
            List<ProcessamentoAvenca> avencasList = new List<ProcessamentoAvenca>();
            // Collects product IDs of monthly fees that are split between several guardians.
            List<long> produtosComParceria = new List<long>();
            //Percorre todas as avencas
            foreach (UtilizadorAvenca item in ut.Avencas)
            {
                //Se for diariamente marca o movimento
                bool marca = (item.Tipo == AvencaTipos.Diária || item.Tipo == AvencaTipos.Unica_diária);
                //Percorre todos os terceiros (dependentes)
                int j = 0;
                while (j < ut.Dependentes.Count)
                {
                    // Se a avença tá associada a um terceiro especifico diferente do dependente. O que acontete é que se a avença nao está associado aos terceiros e a avença tbm não vai ser preenchida.
                    //                                                                                                                   os dependente que tem percentagem a zero nao vai fazer o calculo e não vai aparecer nada.                                       
                    if((item.refTerceiro > 0) && (ut.Dependentes[j].refTerceiro != item.refTerceiro))
                    {

                    }
                    else
                    {
                        //Produto de mensalidade
                        if (item.Produto != null && item.Produto.Tipo == ProdutoTipos.Mensalidade &&
                            (item.Tipo == AvencaTipos.Diária || item.Tipo == AvencaTipos.Unica_diária))
                        {
                            //Se já existe a avenca da mensalidade não marca
                            //Verifica nos periodos se ja existe o mesmo produto
                            marca = !avencasList.Exists(delegate(ProcessamentoAvenca p)
                                  {
                                      if (p.UtilizadorAvenca.Produto == null || p.UtilizadorAvenca.Produto.Tipo != ProdutoTipos.Mensalidade) return false;
                                      if (p.UtilizadorAvenca.Produto.ProdutoID != item.Produto.ProdutoID) return false;
                                      // The two tests are symmetric interval-overlap checks;
                                      // either true means the periods share at least one day.
                                      if (p.UtilizadorAvenca.Inicio <= item.Fim && p.UtilizadorAvenca.Fim >= item.Inicio) return true;
                                      if (item.Inicio <= p.UtilizadorAvenca.Fim && item.Fim >= p.UtilizadorAvenca.Inicio) return true;
                                      return false;
                                  });
                        }

                        //Cria o novo processamento de avenca
                        ProcessamentoAvenca procAv = new ProcessamentoAvenca();
                        //Terceiro
                        procAv.Utilizador = ut;
                        //atribuir a avenca
                        procAv.UtilizadorAvenca = item;
                        //Marcar
                        procAv.Marca = marca;
                        //Guarda o Terceiro
                        procAv.Terceiro = ut.Dependentes[j].Terceiro;
                        procAv.Processamento = procUts;
                        //Se esta avença estiver associada a um terceiro a percentagem é 100%
                        if (item.refTerceiro > 0)
                        {
                            procAv.Percentagem = 1;
                            procAv.Partilha = false;
                        }
                        else
                        {
                            //Guardar a percentagem do terceiro
                            procAv.Percentagem = ut.Dependentes[j].Percentagem;

                            //Guarda se existe partilha de encarregados em termos das avencas
                            if (item.Produto != null && item.Produto.Tipo == ProdutoTipos.Mensalidade && procAv.Percentagem > 0 && procAv.Percentagem < 100) procAv.Partilha = true; else procAv.Partilha = false;
                        }

                        //Guarda em memoria apenas se a percentagem for maior que zero
                        if (procAv.Percentagem > 0) avencasList.Add(procAv);
                    }
               
                    j++;
                }
                //Verificar se existe mais que um encarregado para a mensalidade
                if (avencasList.Exists(delegate(ProcessamentoAvenca p) { return p.UtilizadorAvenca.ID == item.ID && p.Partilha; }) &&
                    item.Produto.Tipo == ProdutoTipos.Mensalidade)
                {
                    produtosComParceria.Add(item.Produto.ID);
                }
            }
            // Becomes true once any dependant yields something billable; every dependant is still
            // processed afterwards so each gets its own documents.
            bool ok = false;
            MioApplicationBase.Log("ut.Dependentes");
            MioApplicationBase.Log("ut.Dependentes.Count:" + ut.Dependentes.Count);
            //Efectua o proc
            for (int i = 0; i < ut.Dependentes.Count; i++)
            {
                MioApplicationBase.Log("Dependente:" + ut.Dependentes[i].TerceiroNome);

                if (!ok){
                    // Each call receives only the entries whose third party matches this
                    // dependant, plus the dependant's own share for basket and account billing.
                    ok = ProcessarTerceiro(proc, ut, avencasList.FindAll( delegate(ProcessamentoAvenca p) { return p.Terceiro.TerceiroID == ut.Dependentes[i].Terceiro.TerceiroID; }), procUts, ut.Dependentes[i].Terceiro, ut.Dependentes[i].Percentagem);
                }
                else{
                    ProcessarTerceiro(proc, ut, avencasList.FindAll(delegate(ProcessamentoAvenca p) { return p.Terceiro.TerceiroID == ut.Dependentes[i].Terceiro.TerceiroID; }), procUts, ut.Dependentes[i].Terceiro, ut.Dependentes[i].Percentagem);
                }
                procUts.Processado = procUts.Processado;
            }
            //Verificar se não existe nenhum documento -> Erro ou tudo ok
            if (!ok)
            {
                procUts = AddProcessamentoErro(proc, ut, MioResources.UtilizadorNaoTemFacturacao, false);
            }

            return procUts;
        }

        /// <summary>
        /// Creates at most one credit note and one normal document for one dependant of a user,
        /// filled from the given fee entries, and adds basket, billing-account and
        /// credit-authorisation documents; returns true when anything billable was found.
        /// </summary>
        bool ProcessarTerceiro(Processamento processamento, Utilizador ut, List<ProcessamentoAvenca> avencas, ProcessamentoUtilizador procUts, Terceiro terceiro, double percentagem)
        {
            MioApplicationBase.Log("Teste avença: " + ut.ProcessoAsStr, EventLogEntryType.Error);

            bool retval = false;
            Documento nc = null;
            Documento doc = null;
            DocumentoLinha linhaDoc = null;
            //Docs
            for (int i = 0; i < avencas.Count; i++)
            {
                //está a criar os documentos avenca para cada
                retval = true;
                linhaDoc = null;
                //actualizar periodicidade
                procUts.AddPeriodicidades(avencas[i].UtilizadorAvenca, Data);
                #region NOtas Credito

                //Se esta a processar os documentos há que considerar as notas de crédito
                if (this.ProcessamentoTipo != ProcessamentoPrevioTipos.Facturas &&
                    avencas[i].UtilizadorAvenca.Preco < 0 &&
                    !QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.AvencaNegativaDesconto && QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.AvencaNegativa)
                {
                    //Se tem linha, cria uma fatura antecipada uma NC/AC
                    if (avencas[i].UtilizadorAvenca.GetToFacturar(Data) != null)
                    {
                        //Cria a NC
                        if (nc == null)
                        {
                            nc = docs.NewNotaCredito(avencas[i].Terceiro, ut);
                            AddProcessamentoDocumento(avencas[i].Terceiro, procUts, nc);
                            InsertLinhaNome(nc,ut);
                            if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.DocumentoAnoTurma) InsertLinhaAnoTurma(nc, ut, processamento);
                        }
                        // The line carries the absolute price times the share; e.g. price -20 with
                        // share 1 gives a positive unit price of 20.
                        linhaDoc = nc.Linhas.AddNormal(avencas[i].UtilizadorAvenca.Produto, (float)avencas[i].UtilizadorAvenca.Quant, new PrecoProduto(Math.Abs(avencas[i].UtilizadorAvenca.Preco) * (decimal)avencas[i].Percentagem, 0));
                        //adiciona os dependentes
                        linhaDoc.refUtilizador = ut.ID;
                        //Se Confoguração Colocar os dias de marcação
                        if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.MostraDiasDocumentos && linhaDoc.Produto != null &&
                            linhaDoc.Produto.Tipo == ProdutoTipos.Mensalidade && avencas[i].Marca)
                        {
                            nc.Linhas.AddTexto(linhaDoc.Marcacao.GetDiasMarcacao());

                        }
                        //Tbm para inscrição
                        if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.MostraDiasDocumentos && linhaDoc.Produto != null &&
                            (linhaDoc.Produto.Tipo == ProdutoTipos.Inscrição ||
                             linhaDoc.Produto.Tipo == ProdutoTipos.OutrosProdutos) && avencas[i].Marca)
                        {
                            nc.Linhas.AddTexto(linhaDoc.Marcacao.GetDiasMarcacao());
                            linhaDoc.refEscalao = ut.refEscalao;
                        }
                        //Poe o escalão
                        if (linhaDoc.Produto != null && linhaDoc.Produto.Tipo == ProdutoTipos.Mensalidade)
                        {
                            linhaDoc.refEscalao = ut.refEscalao;
                            if (ut.Turma != null) linhaDoc.refCiclo = ut.Turma.refCiclo;
                        }
                    }

                }
                #endregion NOtas Credito

                #region Faturas
                //Documentos Normais
                else if (this.ProcessamentoTipo != ProcessamentoPrevioTipos.NotasDeCredito &&
                    (avencas[i].UtilizadorAvenca.Preco >= 0 || QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.AvencaNegativaDesconto || !QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.AvencaNegativa))
                {
                    // The fee builds its own line from the date, share and mark; a null line or
                    // zero quantity means nothing to bill and no document is created for it.
                    linhaDoc = avencas[i].UtilizadorAvenca.CreateDocumentoLinha(ut, Data, avencas[i].Percentagem, avencas[i].Marca);
                    //adiciona os dependentes
                    if (linhaDoc != null && linhaDoc.Quant > 0)
                    {
                        //Cria o Documento mediante o parceiro
                        if (doc == null)
                        {
                            doc = docs.NewDoc(avencas[i].Terceiro, ut);
                            AddProcessamentoDocumento(avencas[i].Terceiro, procUts, doc);
                            InsertLinhaProcessamento(doc, processamento);
                            InsertLinhaNome(doc, ut);
                            if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.DocumentoAnoTurma) InsertLinhaAnoTurma(doc, ut, processamento);
                        }
                        linhaDoc.refUtilizador = ut.ID;
                        doc.Linhas.Add(linhaDoc);
                        //Se Confoguração Colocar os dias de marcação
                        if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.MostraDiasDocumentos && linhaDoc.Produto != null &&
                            linhaDoc.Produto.Tipo == ProdutoTipos.Mensalidade && avencas[i].Marca)
                        {
                            doc.Linhas.AddTexto(linhaDoc.Marcacao.GetDiasMarcacao());
                            //Tbm o escalão
                            linhaDoc.refEscalao = ut.refEscalao;
                        }
                        //Tbm para inscrição
                        if (QuabeLor.Business.MioApplication.SIGE.Facturacao.Params.MostraDiasDocumentos && linhaDoc.Produto != null &&
                            (linhaDoc.Produto.Tipo == ProdutoTipos.Inscrição ||
                             linhaDoc.Produto.Tipo == ProdutoTipos.OutrosProdutos) && avencas[i].Marca)
                        {
                            doc.Linhas.AddTexto(linhaDoc.Marcacao.GetDiasMarcacao());
                            linhaDoc.refEscalao = ut.refEscalao;
                        }
                        //Poe o escalão
                        if (linhaDoc.Produto != null && linhaDoc.Produto.Tipo == ProdutoTipos.Mensalidade)
                        {
                            linhaDoc.refEscalao = ut.refEscalao;
                            if (ut.Turma != null) linhaDoc.refCiclo = ut.Turma.refCiclo;
                        }

                    }

                }
                #endregion

            }
            //Verifica as compras em Cesto                                      
            CestoCompraProdutosList list = new CestoCompraProdutosList(Sige3AppBase.Database);
            // Passes the start of the day after DataCesto; e.g. 10 March 15:30 becomes 11 March
            // 00:00.
            list.SelectEmCestoNaoFacturado(DataCesto.Date.AddDays(1), ut.ID);


            String produtos = "";
            // Names are joined with no separator and used only in the log line below.
            list.ForEach(delegate(CestoCompraProdutos p) { produtos += p.ProdutoNome; });


            MioApplicationBase.Log("Terceiro:" + terceiro.Nome + ",Utilizador:" + ut.Nome + ",Produtos:" + produtos);

            //Só se o encarregado tem utilizadores associados
            if (percentagem > 0)
                docs.AddCestroCompra(list, terceiro, percentagem, ut, procUts, processamento);
            // Pending basket items count as billable even when the dependant's share is zero and
            // no basket document was added.
            if (list.Count > 0) retval = true;
            if (CompraParaFaturacao)
            {
                // Bills the positive balance of the user's billing account as it stood at the end
                // of DataParaFaturar.
                UtilizadorConta conta = ut.GetConta(ContaTipos.ParaFaturacao);
                if (conta != null)
                {
                    Plano planoCc = conta.Plano;
                    // For a date at midnight this gives the last second of that day, e.g. 31
                    // January 23:59:59.
                    decimal preco = planoCc.GetSaldoAnterior(DataParaFaturar.AddHours(23).AddMinutes(59).AddSeconds(59));
                    if (preco > 0)
                    {
                        //Apenas faturas, e elimina as que possam existir
                        docs.AddParaFaturar(preco, terceiro, percentagem, ut, procUts, processamento);
                        retval = true;
                    }

                }
            }
            if (CompraAutorizacaoCredito)
            {
                if (docs.AddFaturarAutorizacaoCredito(terceiro, percentagem, ut, procUts, processamento))
                {
                    retval = true;
                }
            }



            return retval;
        }

        /// <summary>
        /// Links a document in memory to the user's run record and marks it processed; nothing is
        /// written here, as GravarProcessamento saves it.
        /// </summary>
        public ProcessamentoDocumento AddProcessamentoDocumento(Terceiro t, ProcessamentoUtilizador procUts, Documento doc)
        {
            ProcessamentoDocumento processamentoDoc = new ProcessamentoDocumento(this.Database);

            // Added to the list before linking, so the user record already holds this document
            // when the back-references are set.
            procUts.Documentos.Add(processamentoDoc);
            processamentoDoc.ForceProcessamentoUtilizador(procUts);
            processamentoDoc.Terceiro = t;
            processamentoDoc.Processado = true;
            processamentoDoc.ForceDocumento(doc);

            return processamentoDoc;
        }

        /// <summary>
        /// Adds a description line naming the run; skipped when the run has no description.
        /// </summary>
        public void InsertLinhaProcessamento(Documento doc, Processamento processamento)
        {
            if (String.IsNullOrEmpty(processamento.Descricao)) return;
            DocumentoLinha linha = new DocumentoLinha(this.Database);
            // Using the current line count as order appends the line after any existing ones; on a
            // new document the run, name and year/class lines get orders 0, 1 and 2.
            linha.Ordem = doc.Linhas.Count;
            linha.Documento = doc;
            linha.Tipo = DocumentoLinhaTipos.Descricao;
            linha.Descricao = MioResources.Processamento_de+" " + processamento.Descricao;
            bool ok = (linha.Marcacao != null);
            doc.Linhas.Add(linha);
        }

        /// <summary>
        /// Adds an identification line with tax number, then process number, or the code when the
        /// process number is 0, followed by the class; skipped when the user has no class name.
        /// </summary>
        public void InsertLinhaAnoTurma(Documento doc, Utilizador ut, Processamento processamento)
        {
            String identificacao = "";
            if (String.IsNullOrEmpty(ut.TurmaNome)) return;
            DocumentoLinha linha = new DocumentoLinha(this.Database);
            linha.Ordem = doc.Linhas.Count;
            linha.Documento = doc;
            linha.Tipo = DocumentoLinhaTipos.Descricao;
            if (!String.IsNullOrEmpty(ut.NContribuinte)) identificacao = MioResources.NIF + ": " + ut.NContribuinte + " ";
            if (ut.Processo != 0) identificacao = identificacao + MioResources.NProcesso + ": " + ut.Processo;
            else if (!String.IsNullOrEmpty(ut.Codigo)) identificacao = identificacao + MioResources.Codigo + ": " + ut.Codigo;
            // e.g. tax number 123, process 45 and class 5A give "<NIF label>: 123 <process label>:
            // 45 / <class label>: 5A", using the resource labels.
            linha.Descricao = identificacao + " / " + MioResources.Turma + ": " + ut.TurmaNome;
            bool ok = (linha.Marcacao != null);
            doc.Linhas.Add(linha);
        }

        /// <summary>
        /// Adds the user's name as a description line; skipped for an empty name.
        /// </summary>
        public void InsertLinhaNome(Documento doc, Utilizador ut)
        {
            if (String.IsNullOrEmpty(ut.Nome)) return;
            DocumentoLinha linha = new DocumentoLinha(this.Database);
            linha.Ordem = doc.Linhas.Count;
            linha.Documento = doc;
            linha.Tipo = DocumentoLinhaTipos.Descricao;
            linha.Descricao = ut.Nome;
            bool ok = (linha.Marcacao != null);
            doc.Linhas.Add(linha);
        }


        /// <summary>
        /// Writes the run and, for each user, its documents and document links, in that order,
        /// because each link needs the IDs of the records saved before it.
        /// </summary>
        void GravarProcessamento(bool TransStart, Processamento processamento)
        {
            docl = new DocumentoList(Sige3AppBase.Database);
            long retval = 0;
            //Grava o Processamento
            processamento.UpdateOrInsert();
            for (int i = 0; i < processamento.ProcessamentoUtilizadores.Count; i++)
            {
                // Progress restarts at this pass, again as (i+1)/Count.
                EventProgress((double)(i + 1) / (double)processamento.ProcessamentoUtilizadores.Count);
                //Todos os Procesagmentos de Utilizador
                ProcessamentoUtilizador procUt = processamento.ProcessamentoUtilizadores[i];
                procUt.Processamento = processamento;
                procUt.refUtilizador = processamento.ProcessamentoUtilizadores[i].refUtilizador;
                MioApplicationBase.Log("Documentos: " + procUt.UtilizadorNome);
                //Cria o Documento
                if (procUt.UpdateOrInsert() > 0)
                {
                    procUt.ForceDocumentos();
                    //Em baixo actualiza o processamento utilizador - caso todos os documentos tenham ido vazios
                    procUt.ClearEmpty();
                    MioApplicationBase.Log("empty: " + procUt.UtilizadorNome);
                    for (int j = 0; j < procUt.Documentos.Count; j++)
                    {
                        ProcessamentoDocumento procDoc = procUt.Documentos[j];
                        procDoc.ProcessamentoUtilizador = procUt;
                        procDoc.refProcessamentoUtilizador = procUt.ID;
                        //Grava o documento
                        long docId = procDoc.Documento.UpdateOrInsert();
                        procDoc.refDocumento = docId;
                        procDoc.refTerceiro = procDoc.refTerceiro;

                        //Grava o processamento Docs caso estejamos a criar uma nova factura se não só actualiza
                        procDoc.UpdateOrInsert();


                        if (procDoc.Documento != null)
                        {
                            // Invoice-receipts get the user's billing-period names at the front of
                            // their notes, from the periods collected in ProcessarTerceiro.
                            if (procDoc.Documento.TipoDocumentoTipo == TiposDocumento.FaturaRecibo)
                                procDoc.Documento.Obs = procUt.GetNomesPeriodicidades() + procDoc.Documento.Obs;

                            // An ID of 0 after the save above means the document still has no row,
                            // so a second insert is tried and its result checked.
                            if (procDoc.Documento.ID == 0)
                            {
                                retval = procDoc.Documento.UpdateOrInsert();
                                //Finalmente Grava o Processamento Documento
                                if (retval <= 0)
                                {
                                    // On failure the user is marked unprocessed with the
                                    // document's error and saved, and the loop stops for this
                                    // user's remaining documents; the next user still proceeds.
                                    procUt.Processado = false;
                                    procUt.ErrorMessage = MioResources.ErroAoCriarDocumento + " " + procDoc.Documento.ErrorMsg();
                                    procUt.UpdateOrInsert();
                                    break;
                                }
                                procDoc.refDocumento = docId;
                            }
                            else
                            {
                                if (!procDoc.Documento.Update())
                                {
                                    procUt.Processado = false;
                                    procUt.ErrorMessage = MioResources.Erro_ao_criar_documentos + " " + procDoc.Documento.ErrorMsg();
                                    procUt.UpdateOrInsert();
                                    break;
                                }
                                procDoc.refDocumento = docId;
                            }
                        }
                        // A final save of the link; failure is recorded on the user record the
                        // same way.
                        if (procDoc.UpdateOrInsert() <= 0)
                        {
                            procUt.Processado = false;
                            procUt.ErrorMessage = MioResources.Erro_ao_criar_documentos + " " + procDoc.ErrorMsg();
                            procUt.UpdateOrInsert();
                            break;

                        }
                    }
                }
            }
        }





        /// <summary>
        /// Returns the ID of the cheapest fee whose product has activity classes; e.g. qualifying
        /// fees priced 30 and 20 return the one priced 20, while one qualifying fee or none returns
        /// 0.
        /// </summary>
        long GetActividadeMaisBarata(List<ProcessamentoAvenca> avencas)
        {
            long found = 0;
            // Prices at or above this start value are never picked.
            decimal min = 1000000;
            int j = 0;

            foreach (ProcessamentoAvenca p in avencas)
            {


                ActividadeTurmaList atList = ActividadeTurmaList.SelecByProduto(p.UtilizadorAvenca.Produto);
                if (atList.Count > 0) j++;

                if (atList.Count > 0 && p.UtilizadorAvenca.Preco < min)
                {
                    found = p.UtilizadorAvenca.ID;
                    min = p.UtilizadorAvenca.Preco;
                }
            }
            // With exactly one qualifying fee there is nothing to compare, so 0 is returned
            // instead of its ID.
            if (j == 1) return 0;
            return found;
        }

        #region Events

        public event EventProcessarError OnError
        {
            add { _onError += value; }
            remove { _onError -= value; }
        }
        /// <summary>
        /// Raises OnError and always returns false, so it can serve as a method's failing return
        /// value.
        /// </summary>
        internal bool Error(ProcessarErrors error)
        {
            if (_onError != null) _onError(error);
            return false;
        }

        /// <summary>
        /// Event Progress
        /// </summary>
        public event EventProcessarProgress OnProgress
        {
            add { _onProgress += value; }
            remove { _onProgress -= value; }
        }
        /// <summary>
        /// Pumps the Windows Forms message queue after notifying, so a progress UI on the same
        /// thread can repaint during the long loops.
        /// </summary>
        void EventProgress(double percent)
        {
            if (_onProgress != null) _onProgress(percent);
            Application.DoEvents();
        }

        /// <summary>
        /// Event Progress
        /// </summary>
        public event EventProcessarProgressMsg OnProgressMsg
        {
            add { _onProgressMsg += value; }
            remove { _onProgressMsg -= value; }
        }
        /// <summary>
        /// Like EventProgress, also pumps pending window messages after raising the message event.
        /// </summary>
        void EventProgressMsg(string msg)
        {
            if (_onProgressMsg != null) _onProgressMsg(msg);
            Application.DoEvents();
        }
        #endregion
    }
}
