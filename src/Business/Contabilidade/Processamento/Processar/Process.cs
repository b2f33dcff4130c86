/*
 * Runs accounting processing for one month. It reads the period's ledger lines, groups them by
 * document, and deals with documents whose lines don't net to zero in the configured way. It then
 * accumulates the lines into accounts and saves them against the ContabProc record. The static
 * Processar builds a Process, stores the manual callback and runs the private Processar. That
 * method checks preconditions, then does every step inside a transaction whose start, commit and
 * rollback are gated by TransStart. Any non-Ok result or exception rolls back and is returned
 * instead of thrown.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Contabilidade.Processamento.Config;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.Contabilidade.Processamento.Processar
{
    /// <summary>
    /// Lines of a single document; the document's balance is the sum of each line's balance.
    /// </summary>
    class DocCCList : List<DocCC>
    {
        Doc _doc;
        public DocCCList(Doc doc)
        {
            _doc = doc;
        }
        internal void AddCC(Planos.PlanoCC cc)
        {
            Add(new DocCC(_doc, cc));
        }
        internal decimal GetSaldo()
        {
            decimal ret = 0;
            foreach (DocCC dcc in this) ret += dcc.GetSaldo();
            return ret;
        }
    }

    /// <summary>
    /// Groups ledger lines into one Doc per document ID, creating the Doc the first time an ID is
    /// seen.
    /// </summary>
    class DocList : List<Doc>
    {
        internal void AddCC(PlanoCC cc)
        {
            // Lines with no document are skipped, so they never count toward any document's
            // balance.
            if (cc == null) return;
            if (cc.refDocumento == 0) return;
            Doc doc = GetForcedDoc(cc);
            doc.AddCC(cc);
        }

        /// <summary>
        /// Returns the existing Doc for this document, or adds a new one. This keeps one Doc per
        /// ID.
        /// </summary>
        private Doc GetForcedDoc(PlanoCC cc)
        {
            int pos = IndexOfDoc(cc.refDocumento);
            if (pos>-1) return this[pos];
            Doc ret = new Doc(cc.Database, cc.refDocumento);
            Add(ret);
            return ret;
        }

        private int IndexOfDoc(long ID)
        {
            for(int i=0;i<Count;i++)
                if (this[i].ID == ID) return i;
            return -1;
        }

        /// <summary>
        /// The new list holds the same Doc objects, not copies: only those with a non-zero balance.
        /// Lines added to them later also show in the original list.
        /// </summary>
        internal DocList CloneNaoQuadrados()
        {
            DocList ret = new DocList();
            foreach (Doc doc in this) if (doc.Saldo != 0) ret.Add(doc);
            return ret;
        }
    }

    /// <summary>
    /// Holds the state of one processing run: the database, the period, the accounts built so far,
    /// the cached series to ignore and the manual callback.
    /// </summary>
    class Process
    {
        Sige3Database _db;
        ContabProc _contabProc;
        DatePeriod _periodo;
        ContaList _contas;
        Business.ContabilidadeSerieParaIgnorars.ContabilidadeSerieParaIgnorarList _seriesignorar;
        ContabProc.EventDocumentoIntegracaoManual _onNaoQuadradosManual;

        /// <summary>
        /// Private: instances are built only through the static Processar, which sets the callback
        /// afterwards.
        /// </summary>
        private Process(ContabProc contabProc, int ano, int mes)
        {
            _contabProc = contabProc;
            _db = _contabProc.Database;
            _periodo = new DatePeriod(ano, mes);
            _contas = new ContaList(_db);
        }

        /// <summary>
        /// The unbalanced-document step must run before FillPlano and the AddCC loop, because it
        /// adds or removes lines in ccl. Changes made after that loop would not reach the account
        /// totals. On failure, rolling back undoes the writes of this run made through
        /// Sige3AppBase.Database, such as the ignored-document rows.
        /// </summary>
        private ProcessamentoResult Processar(bool TransStart)
        {
            ProcessamentoResult result = CanProcessar();
            if (!result.Ok) return result;

            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                PlanoCCList ccl = GetPlanoCCList();
                DocList docs = CreateDocList(ccl);
                result = ExecuteNaoQuadrados(ccl, docs);
                if (result.Ok)
                {
                    ccl.FillPlano();
                    foreach (PlanoCC cc in ccl)
                        _contas.AddCC(cc);
                    result = GravarProcessamento();
                    if (result.Ok)
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return new ProcessamentoResult(ProcessamentoResult.Results.Ok);
                    }
                }
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return result;
            }
            catch (Exception e)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new ProcessamentoResult(e);
            }
        }

        private PlanoCCList GetPlanoCCList()
        {
            PlanoCCList ret = PlanoCCList.SelectByPeriodo(_db, _periodo);
            // Unless the configuration includes manual entries, they are dropped before any
            // grouping or balancing.
            if (!ContabProcConfig.Manuais.Incluir) ret.ClearManuais();
            return ret;
        }

        Business.ContabilidadeSerieParaIgnorars.ContabilidadeSerieParaIgnorarList SeriesIgnorar
        {
            get
            {
                if (_seriesignorar != null) return _seriesignorar;
                _seriesignorar = Business.ContabilidadeSerieParaIgnorars.ContabilidadeSerieParaIgnorarList.GetAll();
                return _seriesignorar;
            }
        }

        private DocList CreateDocList(PlanoCCList ccl)
        {
            DocList ret = new DocList();
            // Runs backwards because it removes items from ccl. With 3 lines, removing index 2
            // leaves indices 1 and 0 in place for the rest of the loop.
            for (int i = ccl.Count - 1; i >= 0; i--)
            {
                // The document is looked up only when there are series to ignore. Otherwise every
                // line goes straight to the grouping.
                if (SeriesIgnorar.Count!=0 && ccl[i].refDocumento != 0)
                {
                    Documento doc = Business.Documentos.Documento.GetByID(Sige3AppBase.Database, ccl[i].refDocumento);
                    if (!SeriesIgnorar.Exists(p => p.refTipoDocumentoSerie == doc.refTipoDocumentoSerie))
                        ret.AddCC(ccl[i]);
                    else
                    {
                        // Lines whose document belongs to an ignored series leave ccl too. They
                        // count neither in the balances nor in the account totals.
                        ccl.RemoveAt(i);
                    }
                }
                else
                    ret.AddCC(ccl[i]);
            }
            return ret;
        }

        private ProcessamentoResult ExecuteNaoQuadrados(PlanoCCList list, DocList docs)
        {
            // Only documents with a non-zero balance are handed to the chosen handler.
            DocList docsnq = docs.CloneNaoQuadrados();
            switch (ContabProcConfig.NaoQuadrados.Tipo)
            {
                case NaoQuadradosTipos.Ignora:
                    return ExecuteNaoQuadrados_Ignora(list, docsnq);
                case NaoQuadradosTipos.ContasFixas:
                    return ExecuteNaoQuadrados_ContasFixas(list, docsnq);
                case NaoQuadradosTipos.Manual:
                    return ExecuteNaoQuadrados_Manual(list, docsnq);
            }
            // Reached when the stored type matches none of the three cases; processing then rolls
            // back.
            return new ProcessamentoResult(ProcessamentoResult.Results.DNQ_TipoDesconhecido);
        }

        private ProcessamentoResult ExecuteNaoQuadrados_Ignora(PlanoCCList list, DocList docsnq)
        {
            // Each unbalanced document loses all its lines for this run and is recorded as ignored
            // against this processing run.
            foreach (Doc doc in docsnq)
            {
                list.RemoveByDocumento(doc.ID);
                Database.ContabilidadeProcessamentoDocsIgnored.Insert(_contabProc.ID, doc.ID);
            }
            return new ProcessamentoResult(ProcessamentoResult.Results.Ok);
        }

        private ProcessamentoResult ExecuteNaoQuadrados_ContasFixas(PlanoCCList list, DocList docsnq)
        {
            // Adds to the period's lines the entry each unbalanced Doc builds. CanProcessar has
            // already required both fixed accounts to exist.
            foreach (Doc doc in docsnq)
            {
                PlanoCC cc = doc.ExecuteNaoQuadrados_ContasFixas();
                list.Add(cc);
            }
            return new ProcessamentoResult(ProcessamentoResult.Results.Ok);
        }

        private ProcessamentoResult ExecuteNaoQuadrados_Manual(PlanoCCList list, DocList docsnq)
        {
            foreach (Doc doc in docsnq)
            {
                // A null result from the callback leaves this document as it is and moves on to
                // the next without failing.
                PlanoCCList docList = RaiseOnNaoQuadradosManual(doc.Documento);
                if (docList != null)
                {
                    foreach (PlanoCC cc in docList)
                    {
                        list.Add(cc);
                        // The lines go to both the period list and the Doc, so the Doc's Saldo
                        // checked next includes them.
                        doc.AddCC(cc);
                    }
                    // The first document still unbalanced stops the loop; the caller then rolls
                    // back the whole run.
                    if (doc.Saldo != 0)
                        return new ProcessamentoResult(ProcessamentoResult.Results.DocumentoNaoQuadrado);
                }
            }
            return new ProcessamentoResult(ProcessamentoResult.Results.Ok);
        }

        private PlanoCCList RaiseOnNaoQuadradosManual(Documento doc)
        {
            // With no handler registered there are no lines to add; CanProcessar normally rejects
            // that case for the Manual type first.
            if (_onNaoQuadradosManual == null) return null;
            return _onNaoQuadradosManual(doc);
        }

        private ProcessamentoResult GravarProcessamento()
        {
            // Stamps the run with the period's bounds and marks it not deleted before saving it.
            // Each account then saves against it, in code order.
            _contabProc.Inicio = _periodo.Inicio;
            _contabProc.Fim = _periodo.Fim;
            _contabProc.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            _contabProc.Update();

            _contas.SortByCodigo();

            foreach (Conta conta in _contas)
                conta.Save(_contabProc);
            return new ProcessamentoResult(ProcessamentoResult.Results.Ok);
        }

        private ProcessamentoResult CanProcessar()
        {
            // Checks run in order and the first failure is returned: closed period, documents not
            // yet integrated, then configuration for the chosen handling type.
            if (ContabProcList.PeriodoEncerrado(_db, _periodo)) return new ProcessamentoResult(ProcessamentoResult.Results.PeriodoNotNull);
            if (!TodosIntegrados()) return new ProcessamentoResult(ProcessamentoResult.Results.DocumentosAbertos);
            if (ContabProcConfig.NaoQuadrados.Tipo == NaoQuadradosTipos.ContasFixas)
            {
                if (ContabProcConfig.NaoQuadrados.ContaDebito == null || ContabProcConfig.NaoQuadrados.ContaCredito == null)
                    return new ProcessamentoResult(ProcessamentoResult.Results.Config_DNQ_Fixas_ContaNull);
            }
            if (ContabProcConfig.NaoQuadrados.Tipo == NaoQuadradosTipos.Manual)
            {
                if (_onNaoQuadradosManual == null)
                    return new ProcessamentoResult(ProcessamentoResult.Results.DNQ_Manual_EventNull);
            }
            return new ProcessamentoResult(ProcessamentoResult.Results.Ok);
        }

        private bool TodosIntegrados()
        {
            // A single not-integrated document in the period blocks processing, unless its series
            // is in the list to ignore.
            DocumentoList docs = DocumentoList.SelectByPeriod(_db, _periodo);
            foreach (Documento doc in docs)
            {
                if (!SeriesIgnorar.Exists(p => p.refTipoDocumentoSerie == doc.refTipoDocumentoSerie))
                    if (doc.Status == DocumentoStatus.NotIntegrated) return false;
            }
            return true;
        }

        /// <summary>
        /// Entry point. The callback is stored before processing because CanProcessar and the
        /// Manual handler both read it.
        /// </summary>
        internal static ProcessamentoResult Processar(bool TransStart, ContabProc contabProc, int ano, int mes, ContabProc.EventDocumentoIntegracaoManual onNaoQuadradosManual)
        {
            Process me = new Process(contabProc, ano, mes);
            me._onNaoQuadradosManual = onNaoQuadradosManual;
            return me.Processar(TransStart);
        }
    }
}
