/*
 * Loads, filters, sorts and searches lists of Documento rows. Many instance Select methods empty
 * the list, return early when a required argument is null, and then pass that argument's key to an
 * inherited SelectRow query. Some then prune rows in memory, for example dropping documents with
 * nothing left to pay. Static factories build a new DocumentoList on a given database or the
 * application's database and run one of those selects, and SelectVDByPostoNaoExtornadas merges
 * several per-type queries into one list sorted newest first. The list also runs bulk integration
 * and reversal with progress sent through OnProgress, and computes running cash balances in list
 * order.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.BusinessLayer;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Typed list of Documento on top of the generated tblDocumentoList base; it implements
    /// IGetUpdates so that callers holding it through that interface can reach GetUpdates.
    /// </summary>
    public class DocumentoList : tblDocumentoList<Documento>,IGetUpdates<DocumentoList>
    {
        public DocumentoList(Sige3Database db): base(db) 
        {   
        }       
        /// <summary>
        /// Overrides the item factory so that each loaded row becomes a Documento bound to the
        /// database passed in.
        /// </summary>
        protected override Documento CreateItem(Sige3Database database)
        {
            return new Documento(database);
        }
        /// <summary>
        /// A new List&lt;object&gt; is built on every read. Adding to it or removing from it does
        /// not change this list, but it holds the same Documento instances, so edits to those
        /// objects are shared.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> od = new List<object>();
            for (int i = 0; i < Count; i++)
                od.Add(this[i]);
            return od;
        }
        /// <summary>
        /// Assigns lz to each document and saves it with UpdateRow, in list order. On the first
        /// failed save the loop stops and returns false, so earlier documents stay saved and later
        /// ones are neither changed nor saved. An empty list returns true.
        /// </summary>
        internal bool UpdateListagemZ(QuabeLor.Business.Documentos.ListagensZ.ListagemZ lz)
        {
            bool ok = true;
            for (int i = 0; i < Count && ok; i++)
			{
                this[i].ListagemZ = lz;
                ok = this[i].UpdateRow();
            }
            return ok;
        }
        /// <summary>
        /// For each document a fresh Documento is loaded by DocumentoID and integrated, so the work
        /// runs on the current database state and not on the cached item. The item in the list is
        /// then reselected so it shows the result. Progress is (i+1)/Count, so three documents
        /// report about 0.33, 0.67 and 1.0.
        /// </summary>
        public void IntegrarDocumentos(bool TransStart)
        {
            for (int i = 0; i < this.Count; i++)
            {
                EventProgress(MioResources.Documento + ": " + this[i].Descricao, (double)(i + 1) / (double)this.Count);
                Documento d = new Documento(this[i].Database);
                d.Select(this[i].DocumentoID);
                d.Integrar(TransStart);
                // Reloads the list's own copy after integration; without this the item would keep
                // its values from before integration.
                this[i].Select(this[i].DocumentoID);
            }
            // The finishing message is sent with percent 0 after the last item reported 1.0. On an
            // empty list this is the only event raised.
            EventProgress(MioResources.IntegracaoTerminada, 0);
        }

        /// <summary>
        /// Mirrors IntegrarDocumentos but calls Desintegrar on a freshly loaded copy of each
        /// document, then reselects the item in the list and reports the same progress fractions.
        /// </summary>
        public void DesintegrarDocumentos(bool TransStart)
        {
            for (int i = 0; i < this.Count; i++)
            {
                EventProgress(MioResources.Documento + ": " + this[i].Descricao, (double)(i + 1) / (double)this.Count);
                Documento d = new Documento(this[i].Database);
                d.Select(this[i].DocumentoID);
                d.Desintegrar(TransStart);
                this[i].Select(this[i].DocumentoID);
            }
            EventProgress(MioResources.DesintegracaoTerminada, 0);
        }


        /// <summary>
        /// Forwards a progress report to OnProgress subscribers. Its (string, double) signature
        /// matches MioEventProgress.
        /// </summary>
        private void Integrar_OnProgress(string pass, double percent)
        {
            EventProgress(pass, percent);
        }

        /// <summary>
        /// The list is cleared before the null check, so a null serie always leaves it empty and
        /// never keeps rows from an earlier select.
        /// </summary>
        public void SelectBySerie(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie)
        {
            this.Clear();
            if (serie == null)
                return;
            SelectRowBySerie(serie.TipoDocumentoSerieID);
        }

        public void SelectBySerieNumero(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie, int numero)
        {
            Clear();
            if (serie != null)
                SelectRowBySerieNumero(serie.TipoDocumentoSerieID,numero);
        }

        public void SelectBySerieDatas(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie, DateTime datai, DateTime dataf)
        {
            Clear();
            if (serie != null)
                SelectRowBySerieDatas(serie.TipoDocumentoSerieID, datai, dataf);
        }

        /// <summary>
        /// Loads the integrated documents of the terceiro, then keeps only those whose GetPorPagar
        /// is not exactly zero, so a negative amount still counts as open. The loop runs backwards
        /// so that RemoveAt never shifts an index not yet visited. A null terceiro gives an empty
        /// list through SelectByTerceiroStatus.
        /// </summary>
        public void SelectAbertosByTerceiro(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            SelectByTerceiroStatus(terceiro, DocumentoStatus.Integrado);
            for (int i = this.Count - 1; i >= 0; i--)
                if (this[i].GetPorPagar() == 0)
                    this.RemoveAt(i);
        }

        /// <summary>
        /// Same as SelectAbertosByTerceiro, but the open test uses GetPorPagarEcludingExtornos in
        /// place of GetPorPagar.
        /// </summary>
        public void SelectAbertosByTerceiroExcludingExtornos(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            SelectByTerceiroStatus(terceiro, DocumentoStatus.Integrado);
            for (int i = this.Count - 1; i >= 0; i--)
                if (this[i].GetPorPagarEcludingExtornos() == 0)
                {
                    this.RemoveAt(i);
                }
        }


        /// <summary>
        /// dias is passed unchanged to the query. The method name marks the results as ordered by
        /// date, newest first.
        /// </summary>
        public void SelectDocumentosAbertos(int dias)
        {
            Clear();
            SelectRowByDocumentosAbertosOrderDataDesc(dias);
        }

        /// <summary>
        /// The enum is cast to int for the query, so the stored status values must match the
        /// DocumentoStatus numbers.
        /// </summary>
        public void SelectByStatus(DocumentoStatus status)
        {
            this.Clear();
            SelectRowByStatus((int)status);
        }
        public void SelectByStatusDates(DocumentoStatus status, DateTime Inicio, DateTime Fim)
        {
            this.Clear();
            SelectRowByStatusDates((int)status, Inicio,Fim);
        }

        public void SelectAbertos()
        {
            SelectByStatus(DocumentoStatus.Aberto);
        }

        public void SelectIntegrados()
        {
           SelectByStatus(DocumentoStatus.Integrado);
        }

        /// <summary>
        /// The list is emptied first, so after the call it holds only what the query returns for
        /// id.
        /// </summary>
        public void SelectByID(long id)
        {
            Clear();
            SelectRowByID(id);
        }

        public void SelectByTipoNumero(TiposDocumento tipo, int numero)
        {
            Clear();
            SelectRowByTipoNumero((int)tipo, numero);

        }

        public void SelectByCondicaoPagamento(QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento cp)
        {
            Clear();
            if (cp == null)
                return;
            SelectRowByCondicaoPagamento(cp.CondicaoPagamentoID);
        }

        public void SelectByFechoCaixa(QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa fc)
        {
            Clear();
            if (fc == null)
                return;
            SelectRowByFechoCaixa(fc.FechoCaixaID);
        }

        public void SelectByFechoCaixaData(QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa fc, DateTime data)
        {
            Clear();
            if (fc == null)
                return;
            SelectRowByFechoCaixaData(fc.FechoCaixaID,data);
        }

        /// <summary>
        /// Passes 0 where the FechoCaixaID would go. Unlike the overload above, it has no object to
        /// null-check and always runs the query.
        /// </summary>
        public void SelectByFechoCaixaData(DateTime data)
        {
            Clear();
            SelectRowByFechoCaixaData(0,data);
        }

        public void SelectByListagemZ(QuabeLor.Business.Documentos.ListagensZ.ListagemZ listagemZ)
        {
            Clear();
            if (listagemZ == null)
                return;
            SelectRowByListagemZ(listagemZ.ListagemZID);
        }

        public void SelectByPeriodo(QuabeLor.DatePeriod datePeriod)
        {
            Clear();
            if (datePeriod == null)
                return;
            SelectRowByPeriodo(datePeriod.Inicio, datePeriod.Fim);
        }

        public void SelectByPeriodoTipo(QuabeLor.DatePeriod datePeriod, TiposDocumento tipo)
        {
            Clear();
            if (datePeriod == null)
                return;
            SelectRowByPeriodoTipo(datePeriod.Inicio, datePeriod.Fim, (int)tipo);
        }

        public void SelectByPeriodoSubsidiada(QuabeLor.DatePeriod datePeriod)
        {
            Clear();
            if (datePeriod == null)
                return;
            SelectRowByPeriodoSubsidiada(datePeriod.Inicio, datePeriod.Fim);
        }
        
        /// <summary>
        /// Both arguments are required. If either is null the list stays empty after Clear. This
        /// overload reads posto.ID, while SelectByPosto reads posto.PostoID.
        /// </summary>
        public void SelectByPeriodoPosto(QuabeLor.DatePeriod datePeriod, Posto posto)
        {
            Clear();
            if (datePeriod == null)
                return;
            if (posto == null)
                return;
            SelectRowByPeriodoPosto(datePeriod.Inicio, datePeriod.Fim, posto.ID);
        }

        public void SelectByPosto(Posto posto)
        {
            Clear();
            if (posto == null)
                return;
            SelectRowByPosto(posto.PostoID);
        }

        /// <summary>
        /// Numerolinhas is handed to the query unchanged, with no range check here.
        /// </summary>
        public void SelectByPostoTop(Posto posto, int Numerolinhas)
        {
            Clear();
            if (posto == null)
                return;
            SelectRowByPostoTop(posto.PostoID,Numerolinhas);
        }

        /// <summary>
        /// Uses the query variant that orders by date descending. SelectByTerceiroOrderSerie below
        /// is the serie-ordered variant.
        /// </summary>
        public void SelectByTerceiro(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            Clear();
            if (terceiro == null)
                return;
            SelectRowByTerceiroOrderDataDesc(terceiro.TerceiroID);
        }

        public void SelectByTerceiroOrderSerie(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            Clear();
            if (terceiro == null)
                return;
            SelectRowByTerceiroOrderSerie(terceiro.TerceiroID);
        }
        /// <summary>
        /// Clears first and then loads by terceiro and status cast to int. SelectAbertosByTerceiro
        /// and SelectByTerceiroToRecibo build on this.
        /// </summary>
        public void SelectByTerceiroStatus(QuabeLor.Business.Terceiros.Terceiro terceiro, DocumentoStatus status)
        {
            Clear();
            if (terceiro == null)
                return;
            SelectRowByTerceiroStatusOrderDataDesc(terceiro.TerceiroID, (int)status);

        }

        /// <summary>
        /// A null terceiro or a null period leaves the list empty. Only period.Inicio and
        /// period.Fim are passed to the query.
        /// </summary>
        public void SelectByTerceiroPeriod(QuabeLor.Business.Terceiros.Terceiro terceiro, QuabeLor.DatePeriod period)
        {
            Clear();
            if (terceiro == null)
                return;
            if (period == null)
                return;
            SelectRowByPeriodoTerceiro(period.Inicio, period.Fim, terceiro.TerceiroID);
        }

        /**
      * @brief Selects the integrated Documentos from a terceiro, leaving out Recibos and paid Documentos that already have a Recibo.
      */
        public void SelectByTerceiroToRecibo(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            // Starts from the terceiro's integrated documents, or from an empty list when terceiro
            // is null.
            SelectByTerceiroStatus(terceiro, DocumentoStatus.Integrado);
            // && binds tighter than ||, so a document is removed when it has nothing to pay and at
            // least one Recibo, or when it is itself a Recibo. A paid document with no Recibo
            // stays. The loop runs backwards so removals do not skip items.
            for (int i = this.Count - 1; i >= 0; i--)
                if (this[i].GetPorPagar() == 0 && this[i].Recibos.Count!=0 || this[i].TipoDocumento.Tipo == TiposDocumento.Recibo)
                    this.RemoveAt(i);
        }

        public void SelectByTipo(TiposDocumento tipo)
        {
            this.Clear();
            SelectRowByTipo((int)tipo);
        }
        
        /// <summary>
        /// Loads documents of the given type, with the type cast to int. The method name marks them
        /// as not reversed.
        /// </summary>
        public void SelectByTipoNaoExtornado(TiposDocumento tipo)
        {
            this.Clear();
            SelectRowByTipoNaoExtornado((int)tipo);
        }
        public void SelectByTipoPosto(TiposDocumento tipo, Posto posto)
        {
            Clear();
            if (posto == null)
                return;
            SelectRowByTipoPosto((int)tipo, posto.ID);
        }
        /// <summary>
        /// This method does not clear the list first. A null posto returns at once and leaves the
        /// current contents as they are, and the static wrappers depend on that to return an empty
        /// list.
        /// </summary>
        public void SelectByTipoPostoNaoExtornadosDias(TiposDocumento tipo, Posto posto, int dias, bool facturaRecibo)
        {
            if (posto == null)
                return;
            SelectRowByTipoPostoNaoEstornadosDias((int)tipo, posto.ID,dias,facturaRecibo);
        }
        /// <summary>
        /// A null utilizador leaves the list empty. Otherwise the query runs on UtilizadorID.
        /// </summary>
        public void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            Clear();
            if (utilizador == null)
                return;
            SelectRowByUtilizador(utilizador.UtilizadorID);
        }

        public void SelectByUtilizadorOrderSerie(QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            Clear();
            if (utilizador == null)
                return;
            SelectRowByUtilizadorOrderSerie(utilizador.UtilizadorID);
        }
        
        
        /// <summary>
        /// Both utilizador and period must be non-null for anything to load.
        /// </summary>
        public void SelectByUtilizadorPeriod(QuabeLor.Business.Utilizadores.Utilizador utilizador, QuabeLor.DatePeriod period)
        {
            Clear();
            if (utilizador == null)
                return;
            if (period == null)
                return;
            SelectRowByPeriodoUtilizador(period.Inicio, period.Fim, utilizador.UtilizadorID);
        }

        /// <summary>
        /// Matches by DocumentoID and not by reference, so a different Documento instance with the
        /// same ID is found. Null returns -1.
        /// </summary>
        public int IndexOf(Documento doc)
        {
            if (doc == null)
                return -1;
            return IndexOfID(doc.DocumentoID);
        }
        /// <summary>
        /// The while loop has an empty body and advances i until a match is found or i reaches
        /// Count. With IDs [5, 9, 9], ID 9 returns 1, the first match, and ID 7 ends with i = 3, so
        /// it returns -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int i = -1;
            while(++i<Count && this[i].DocumentoID != ID);
            return i < Count ? i : -1;
        }
        /// <summary>
        /// Same linear scan as IndexOfID, but compares Serial and returns the first match or -1.
        /// </summary>
        public int IndexOfSerial(long serial)
        {
            int i = -1;
            while (++i < this.Count && this[i].Serial != serial) ;
            return i < this.Count ? i : -1;
        }
        /// <summary>
        /// Returns the first document whose refTerceiro equals the terceiro's TerceiroID. A null
        /// terceiro returns -1.
        /// </summary>
        public int IndexOfTerceiro(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            if (terceiro == null)
                return -1;
            int i = -1;
            while (++i < this.Count && this[i].refTerceiro != terceiro.TerceiroID) ;
            return i < this.Count ? i : -1;
        }

        /// <summary>
        /// Sorts in place by Num. Equal numbers fall back to Data and then DocumentoID, so the
        /// order among ties is repeatable.
        /// </summary>
        public void SortByNum()
        {
            this.Sort(CompareNum);
        }

        /// <summary>
        /// Reverses the whole comparison, so documents with equal Num also come out newest date
        /// first.
        /// </summary>
        public void SortByNumDesc()
        {
            this.Sort(CompareNumDesc);
        }

        public void SortByData()
        {
            this.Sort(CompareData);
        }

        public void SortByDataDesc()
        {
            this.Sort(CompareDataDesc);
        }

        /// <summary>
        /// Plain ascending comparison on DocumentoID that returns -1, 1 or 0. CompareIdDesc negates
        /// it.
        /// </summary>
        private int CompareId(Documento doc1, Documento doc2)
        {
            if (doc1.DocumentoID < doc2.DocumentoID)
                return -1;
            if (doc1.DocumentoID > doc2.DocumentoID)
                return 1;
            return 0;
        }

        private int CompareIdDesc(Documento doc1, Documento doc2)
        {
            return -CompareId(doc1, doc2);
        }

        /// <summary>
        /// Primary key is Num. The ties then go to CompareData, so two documents compare equal only
        /// when Num, Data and DocumentoID all match.
        /// </summary>
        private int CompareNum(Documento doc1,Documento doc2)
        {
            if (doc1.Num < doc2.Num)
                return -1;
            if (doc1.Num > doc2.Num)
                return 1;
            return CompareData(doc1, doc2);
        }

        private int CompareNumDesc(Documento doc1, Documento doc2)
        {
            return -CompareNum(doc1,doc2);
        }

        /// <summary>
        /// Orders by Data and then by DocumentoID. Two documents with the same Data and IDs 4 and 7
        /// always place 4 first, and 0 is returned only for the same ID.
        /// </summary>
        private int CompareData(Documento doc1, Documento doc2)
        {
            if (doc1.Data < doc2.Data)
                return -1;
            if (doc1.Data > doc2.Data)
                return 1;
            if (doc1.DocumentoID < doc2.DocumentoID)
                return -1;
            if (doc1.DocumentoID > doc2.DocumentoID)
                return 1;
            return 0;
        }

        /// <summary>
        /// Negating CompareData reverses the DocumentoID tie-break as well, so among equal dates
        /// the higher ID comes first.
        /// </summary>
        private int CompareDataDesc(Documento doc1, Documento doc2)
        {
            return -CompareData(doc1,doc2);
        }

        /// <summary>
        /// Backing delegate for OnProgress. The explicit add and remove accessors combine and
        /// remove handlers on this field.
        /// </summary>
        private MioEventProgress _onProgress;
        public event MioEventProgress OnProgress
        {
            add
            {
                _onProgress += value;
            }
            remove
            {
                _onProgress -= value;
            }
        }
        /// <summary>
        /// Raises progress only when at least one handler is attached. With no subscribers the call
        /// does nothing.
        /// </summary>
        private void EventProgress(string pass, double percent)
        {
            if (_onProgress != null)
                _onProgress(pass, percent);
        }

        /// <summary>
        /// Backing delegate for OnPrintProgress, kept apart from _onProgress so print progress and
        /// integration progress have separate subscribers.
        /// </summary>
        private MioEventProgress _onPrintProgress;
        public event MioEventProgress OnPrintProgress 
        {
	        add
	        {
		        _onPrintProgress += value;
	        }
	        remove
	        {
		        _onPrintProgress -= value;
	        }
        }
        /// <summary>
        /// Raises OnPrintProgress when any handler is attached, in the same way as EventProgress.
        /// </summary>
        private void EventPrintProgress(string pass, double percent)
        {
            if (_onPrintProgress != null)
                _onPrintProgress(pass, percent);
        }

        /// <summary>
        /// This method does not clear first and has no null check, so period must be non-null
        /// because Inicio is read directly. The account type is passed as ContaSubsidiada cast to
        /// int.
        /// </summary>
        public void SelectSubsidiadasByPeriodo(QuabeLor.DatePeriod period)
        {
            SelectRowByPeriodoTipoConta(period.Inicio,period.Fim,(int)QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaSubsidiada);
        }
        /// <summary>
        /// Same shape as SelectSubsidiadasByPeriodo but filters on ContaLivre. A null period
        /// throws.
        /// </summary>
        public void SelectLivrosByPeriodo(QuabeLor.DatePeriod period)
        {
            SelectRowByPeriodoTipoConta (period.Inicio,period.Fim,(int)QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaLivre);
        }

        public static DocumentoList SelectByUtilizador(Sige3Database db, Utilizador ut)
        {
            DocumentoList dl  =new DocumentoList(db);
            dl.SelectByUtilizador(ut);
            return dl;
        }

        /// <summary>
        /// Loads into a new list without any null check on InvoiceNo.
        /// </summary>
        public static DocumentoList SelectByInvoiceNo(Sige3Database db, string InvoiceNo)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectRowByInvoiceNo(InvoiceNo);
            return dl;
        }

        /// <summary>
        /// Returns an empty list, not null, when ut or uc is null. The ImprimeReciboVendaDinheiro
        /// setting is passed to the query as its last argument.
        /// </summary>
        public static DocumentoList SelectByUtilizadorNaoExtornadosConta(Sige3Database db,Utilizador ut, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta uc, DateTime dia)
        {
            DocumentoList dl = new DocumentoList(db);
            if (ut == null)
                return dl;
            if (uc == null)
                return dl;
            dl.SelectRowByUtilizadorNaoExtornadosTipoContaDia(ut.UtilizadorID, (int)uc.Tipo,dia,MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            // The condition is the same as Tipo being ContaSubsidiada, ContaLivre or
            // ContaHorasFeriasLetrasCertificacoes. For those three account types, Devolucao1 and
            // Devolucao2 documents are removed, and any other account type keeps them.
            if (!(uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaSubsidiada &&
                uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaLivre) ||
                uc.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaHorasFeriasLetrasCertificacoes)
                dl.RemoveAll(d => 
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao1 ||
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao2);
            return dl;
        }
        /// <summary>
        /// Same as the per-day overload above, with a posto filter added. A null posto returns an
        /// empty list before querying.
        /// </summary>
        public static DocumentoList SelectByUtilizadorNaoExtornadosContaPosto(Sige3Database db, Utilizador ut, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta uc, DateTime dia, Posto p)
        {
            DocumentoList dl = new DocumentoList(db);
            if (ut == null)
                return dl;
            if (uc == null)
                return dl;
            if (p == null)
                return dl;
            dl.SelectRowByUtilizadorNaoExtornadosTipoContaPostoDia(ut.UtilizadorID, (int)uc.Tipo, p.PostoID,dia, MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            if (!(uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaSubsidiada &&
                uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaLivre) ||
                uc.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaHorasFeriasLetrasCertificacoes)
                dl.RemoveAll(d =>
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao1 ||
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao2);
            return dl;
        }
        /// <summary>
        /// Per-number-of-days overload. It applies the same Devolucao removal as the per-day
        /// version and adds one more filter after it.
        /// </summary>
        public static DocumentoList SelectByUtilizadorNaoExtornadosConta(Sige3Database db, Utilizador ut, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta uc, int dias)
        {
            DocumentoList dl = new DocumentoList(db);
            if (ut == null)
                return dl;
            if (uc == null)
                return dl;
            dl.SelectRowByUtilizadorNaoExtornadosTipoContaDias(ut.UtilizadorID, (int)uc.Tipo,dias, MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            if (!(uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaSubsidiada &&
                uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaLivre) ||
                uc.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaHorasFeriasLetrasCertificacoes)
                dl.RemoveAll(d =>
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao1 ||
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao2);
            // Only while IntegracaoSIGAActiva is set, this also drops documents whose own Conta is
            // ContaExcepcao and whose type is FaturaSimplificada or Troco. This tests d.Conta, the
            // document's account, and not uc.
            if (MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva)
                dl.RemoveAll(d =>
                    d.Conta.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaExcepcao &&
                    (d.TipoDocumentoTipo == TiposDocumento.FaturaSimplificada || d.TipoDocumentoTipo == TiposDocumento.Troco));
            return dl;
        }
        /// <summary>
        /// Combines the posto filter with both removal passes of the dias overload. A null ut, uc
        /// or p gives an empty list.
        /// </summary>
        public static DocumentoList SelectByUtilizadorNaoExtornadosContaPosto(Sige3Database db, Utilizador ut, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta uc, int dias, Posto p)
        {
            DocumentoList dl = new DocumentoList(db);
            if (ut == null)
                return dl;
            if (uc == null)
                return dl;
            if (p == null)
                return dl;
            dl.SelectRowByUtilizadorNaoExtornadosTipoContaPostoDias(ut.UtilizadorID, (int)uc.Tipo, p.PostoID,dias, MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            if (!(uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaSubsidiada &&
                uc.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaLivre) ||
                uc.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaHorasFeriasLetrasCertificacoes)
                dl.RemoveAll(d =>
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao1 ||
                    d.TipoDocumento.Tipo == TiposDocumento.Devolucao2);
            if (MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva)
                dl.RemoveAll(d => 
                    d.Conta.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.ContaExcepcao && 
                    (d.TipoDocumentoTipo == TiposDocumento.FaturaSimplificada || d.TipoDocumentoTipo == TiposDocumento.Troco));
            return dl;
        }
        public static DocumentoList SelectByPeriod(Sige3Database db, DatePeriod period)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectByPeriodo(period);
            return dl;
        }

        /// <summary>
        /// Uses the application database, not one passed in. Inicio and Fim are cut to .Date so
        /// time parts are ignored. fornecedor and tipoDocumento must be non-null.
        /// </summary>
        public static DocumentoList GetByFornecedorTipoData(Business.Terceiros.Terceiro fornecedor, QuabeLor.Business.EntradaProdutoTipoDocumentos.EntradaProdutoTipoDocumento tipoDocumento, DateTime Inicio, DateTime Fim)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectByFornecedorTipoDatas(fornecedor.ID,tipoDocumento.ID, Inicio.Date, Fim.Date);
            return dl;
        }

        public static DocumentoList GetByRequisicaoFornecedorDatas(Business.Terceiros.Terceiro fornecedor, DateTime Inicio, DateTime Fim)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectByRequisicaoFornecedorDatas(fornecedor.ID, Inicio.Date, Fim.Date);
            return dl;
        }
     
        /// <summary>
        /// The three flags are passed to the query unchanged. The dates are cut to midnight and
        /// fornecedor must be non-null.
        /// </summary>
        public static DocumentoList GetDocumentosEntradaProduto(QuabeLor.Business.Terceiros.Terceiro fornecedor, DateTime Inicio, DateTime Fim, bool entrada, bool regularizacaoEntrada, bool regularizacaoSaida)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectDocumentosProdutosByFornecedor(fornecedor.ID, Inicio.Date, Fim.Date,entrada,regularizacaoEntrada,regularizacaoSaida);
            return dl;
        }



        public static DocumentoList SelectVendasSubsidiadas1ByPeriod(Sige3Database db, DatePeriod period)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectByPeriodoSubsidiada(period);
            return dl;
        }

        public static DocumentoList SelectVendasLivrosByPeriod(Sige3Database db, DatePeriod period)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectLivrosByPeriodo(period);
            return dl;
        }

        /// <summary>
        /// Returns null, not an empty list, when utilizador is null. A null period gives an empty
        /// list.
        /// </summary>
        public static DocumentoList SelectByUtilizadorPeriod(Sige3Database db, Utilizador utilizador, DatePeriod period)
        {
            if (utilizador == null)
                return null;
            DocumentoList dl=new DocumentoList(db);
            dl.SelectByUtilizadorPeriod(utilizador,period);
            return dl;
        }

        /// <summary>
        /// Like SelectByUtilizadorPeriod, a null terceiro gives null and a null period gives an
        /// empty list.
        /// </summary>
        public static DocumentoList SelectByTerceiroPeriod(Sige3Database db, QuabeLor.Business.Terceiros.Terceiro terceiro, DatePeriod period)
        {
            if (terceiro == null)
                return null;
            DocumentoList dl = new DocumentoList(db);
            dl.SelectByTerceiroPeriod(terceiro, period);
            return dl;
        }

        public static DocumentoList SelectByPosto(Sige3Database db, Posto posto)
        {
            DocumentoList dl = new DocumentoList(db);
            if (posto == null)
                return dl;
            dl.SelectByPosto(posto);
            return dl;
        }

        public static DocumentoList SelectByPostoTop(Sige3Database db, Business.Config.RedeSIGE.Postos.Posto posto, int NumeroLinhas)
        {
            DocumentoList dl = new DocumentoList(db);
            if (posto == null)
                return dl;
            dl.SelectByPostoTop(posto, NumeroLinhas);
            return dl;
        }

        /// <summary>
        /// Returns an empty list for a null posto. Otherwise the query runs on posto.ID and data.
        /// </summary>
        public static DocumentoList SelectToNewListZ(Sige3Database db, Posto posto, DateTime data)
        {
            DocumentoList dl = new DocumentoList(db);
            if (posto == null)
                return dl;
            dl.SelectRowByNewListZ(posto.ID, data);
            return dl;
        }

        public static DocumentoList SelectValesNaoExtornados(Sige3Database db)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectByTipoNaoExtornado(TiposDocumento.Vale);
            return dl;
        }

        public static DocumentoList SelectByTipoPostoNaoExtornados(Sige3Database db, TiposDocumento tipo, Posto posto, int dias,bool facturaRecibo)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectByTipoPostoNaoExtornadosDias(tipo,posto,dias,facturaRecibo);
            return dl;
        }

        /// <summary>
        /// Builds a new Posto on the application database, whatever db is, and uses it as the posto
        /// filter for the per-days overload.
        /// </summary>
        public static DocumentoList SelectVDByNaoExtornadas(Sige3Database db, int dias)
        {
            return SelectVDByPostoNaoExtornadas(db, new Posto(Sige3AppBase.Database), dias);
        }

        /// <summary>
        /// Runs one per-type query for each of six sale types through listaParcial and appends each
        /// result to lista. The last flag is the inverse of ImprimeReciboVendaDinheiro for the two
        /// FaturaRecibo types, false for Fatura and true for the other three. Recibos are added
        /// only when that setting is on. posto must be non-null.
        /// </summary>
        public static DocumentoList SelectVDByPostoNaoExtornadas(Sige3Database db, Posto posto, DateTime dia)
        {
            DocumentoList lista = new DocumentoList(db);
            DocumentoList listaParcial = new DocumentoList(db);
            listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.FaturaReciboDinheiro, posto.ID,dia,!MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            lista.AddRange(listaParcial);
            listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.FaturaReciboMultibanco, posto.ID, dia, !MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            lista.AddRange(listaParcial);
            listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.Fatura, posto.ID, dia, false);
            lista.AddRange(listaParcial);
            listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.FaturaSimplificada, posto.ID, dia, true);
            lista.AddRange(listaParcial);
            listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.VendaaDinheiro, posto.ID, dia, true);
            lista.AddRange(listaParcial);
            listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.VendaMultibanco, posto.ID, dia, true);
            lista.AddRange(listaParcial);
            if (MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro)
            {
                listaParcial.SelectRowByTipoPostoNaoEstornadosDia((int)TiposDocumento.Recibo, posto.ID, dia, false);
                lista.AddRange(listaParcial);
            }
            // CompareData breaks ties on DocumentoID, so after this sort the result does not
            // depend on the order the parts were appended.
            lista.SortByDataDesc();
            return lista;
        }

        /// <summary>
        /// Per-days version of the merge above, with the same flag per type. A null posto makes
        /// every part query return nothing, so the result is empty. Parts are appended as 1, 2, 3,
        /// 5, 4, but the final sort makes that order irrelevant.
        /// </summary>
        public static DocumentoList SelectVDByPostoNaoExtornadas(Sige3Database db, Posto posto, int dias)
        {
            DocumentoList lista = SelectByTipoPostoNaoExtornados(db, TiposDocumento.FaturaReciboDinheiro, posto, dias, !MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            DocumentoList lista1= SelectByTipoPostoNaoExtornados(db, TiposDocumento.FaturaReciboMultibanco, posto, dias, !MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            DocumentoList lista2= SelectByTipoPostoNaoExtornados(db, TiposDocumento.Fatura, posto, dias, false);
            DocumentoList lista3 = SelectByTipoPostoNaoExtornados(db, TiposDocumento.FaturaSimplificada, posto, dias, true);
            DocumentoList lista4 = SelectByTipoPostoNaoExtornados(db, TiposDocumento.VendaaDinheiro, posto, dias, true);
            DocumentoList lista5 = SelectByTipoPostoNaoExtornados(db, TiposDocumento.VendaMultibanco, posto, dias, true);
            DocumentoList lista6 = null;
            if (MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro)
                lista6 = SelectByTipoPostoNaoExtornados(db, TiposDocumento.Recibo, posto, dias, false);
            lista.AddRange(lista1);
            lista.AddRange(lista2);
            lista.AddRange(lista3);
            lista.AddRange(lista5);
            lista.AddRange(lista4);
            if (lista6 != null)
                lista.AddRange(lista6);
            lista.SortByDataDesc();
            return lista;
        }
        public void SelectIntegradosByDate(DateTime StartDate, DateTime EndDate)
        {
            SelectByStatusDates(DocumentoStatus.Integrado, StartDate, EndDate);
        }

        /// <summary>
        /// Forwards to the base implementation and satisfies IGetUpdates&lt;DocumentoList&gt;.
        /// </summary>
        public void GetUpdates(DateTime LastLoad)
        {
            base.GetUpdates(LastLoad);
        }

        public static DocumentoList GetAll()
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectAll();
            return dl;
        }

        public static DocumentoList SelectByNavisionID(long id)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectRowByNavisionExport(id);
            return dl;
        }

        /// <summary>
        /// Always builds the list on the application database.
        /// </summary>
        internal static DocumentoList SelectNewToSigeExport(Sige3Database dB, DateTime Data)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectRowByNewSigeExport(Data);
            return dl;
        }

        public static DocumentoList SelectBySigeExportID(long id)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectRowBySigeExport(id);
            return dl;
        }
        /// <summary>
        /// Builds the first and last day of the month. For mes 12 the end goes to 1 January of the
        /// next year and steps back one day to 31 December. For February in a leap year it ends on
        /// the 29th. A mes outside 1 to 12 makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DocumentoList GetByAnoMes(int ano, int mes)
        {
            DateTime dtInicio = new DateTime(ano, mes, 1);
            DateTime dtFim = new DateTime(mes == 12 ? ano + 1 : ano, mes == 12 ? 1 : mes + 1, 1);
            dtFim = dtFim.AddDays(-1);
            return SelectByPeriod(Sige3AppBase.Database, new DatePeriod(dtInicio, dtFim));
        }


        /// <summary>
        /// Returns the first row of the query, or null when nothing was found or utilizador is
        /// null.
        /// </summary>
        internal static Documento GetLastDocumentoDia(Sige3Database db, QuabeLor.Business.Utilizadores.Utilizador utilizador, DateTime data)
        {
            DocumentoList dl = new DocumentoList(db);
            if (utilizador == null)
                return null;
            dl.GetLastDocumentoDia(utilizador.UtilizadorID, data);
            if (dl.Count == 0)
                return null;
            return dl[0];
        }
        private void GetLastDocumentoDia(long utilizadorid, DateTime data)
        {
            GetLastRowDocumentoDia(utilizadorid, data);
        }
        /// <summary>
        /// Each Fill call pairs a setter for a navigation property with the document's foreign-key
        /// selector and the list the referenced objects come from, for Utilizador, Terceiro and
        /// Serie in turn.
        /// </summary>
        public void FillData(QuabeLor.Business.Utilizadores.UtilizadorList utilizadores, 
            QuabeLor.Business.Terceiros.TerceiroList terceiros,
            QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerieList series)
        {
            Fill((p, j) => p.Utilizador = j, p => p.refUtilizador, utilizadores);
            Fill((p, j) => p.Terceiro = j, p => p.refTerceiro, terceiros);
            Fill((p, j) => p.Serie = j, p => p.refTipoDocumentoSerie, series);
        }

        public static DocumentoList GetToPrimavera()
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectToPrimavera();
            return dl;
        }

        public static DocumentoList GetToPrimaveraMais()
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectToPrimaveraMais();
            return dl;
        }

        public static DocumentoList GetToSendysZalsaLia()
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectToSendysZalsaLia();
            return dl;
        }

        public static DocumentoList SelectByRetornoDebitoDirecto(long id)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectRowByRetornoDebitoDirecto(id);
            return dl;
        }

        /// <summary>
        /// Sums GetPorPagar over every document. An empty list gives 0.
        /// </summary>
        internal decimal GetTotal()
        {
            decimal total = 0;
            for (int i = 0; i < this.Count; i++)
            {
                total += this[i].GetPorPagar();
            }
            return total;
        }

        /// <summary>
        /// Filters this list in memory with no query. It tests only refTerceiro, with no status or
        /// amount check, and the new list holds the same Documento instances. A null t gives an
        /// empty list.
        /// </summary>
        public DocumentoList FilterAbertosByTerceiro(QuabeLor.Business.Terceiros.Terceiro t)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            if (t == null)
                return dl;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refTerceiro == t.TerceiroID)
                    dl.Add(this[i]);
            }
            return dl;
        }

        public static DocumentoList SelectRequisicoesPorFechar(Sige3Database db)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectByRequisicoesPorFechar();
            return dl;
        }

        public static DocumentoList GetEstornosByDocumento(long p)
        {
            DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
            dl.SelectRowByrefDocumentoEstorno(p);
            return dl;
        }

        /// <summary>
        /// plano must be non-null. The inverse of ImprimeReciboVendaDinheiro is passed as the last
        /// argument.
        /// </summary>
        public static DocumentoList SelectSemFechoCaixaData(Sige3Database db, QuabeLor.Business.Planos.Plano plano, DateTime d)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectRowBySemFechoCaixaData(plano.ID, d, !MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro);
            return dl;
        }

        /// <summary>
        /// posto must be non-null. The type is cast to int for the query.
        /// </summary>
        public static DocumentoList GetBySemFechoCaixaPostoDataTipo(Sige3Database db, Posto posto, DateTime data, QuabeLor.Types.Enums2.TiposDocumento tipoDocumento)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectRowBySemFechoCaixaPostoDataTipo(posto.ID, data, (int)tipoDocumento);
            return dl;
        }

        public static DocumentoList GetByTipoInicioFim(Sige3Database db, QuabeLor.Types.Enums2.TiposDocumento tipoDocumento, DateTime inicio,DateTime fim)
        {
            DocumentoList dl = new DocumentoList(db);
            dl.SelectRowByTipoInicioFim((int)tipoDocumento, inicio, fim);
            return dl;
        }

        /**
         * @brief Calcula o saldo de caixa acumulado de cada documento, percorrendo a lista pela sua ordem; os estornos subtraem ao saldo.
         * */
        public void CalcularSaldosCaixa()
        {
            // Totals of 100, 30 (a reversal) and 50 in that order give balances of 100, 70 and
            // 120. Because the result depends on list order, sort first, for example with
            // SortByData, when a chronological balance is needed.
            decimal saldo = 0;
            foreach (Documento documento in this)
            {
                if (documento.IsTipoExtorno())
                    saldo -= documento.Total;
                else
                    saldo += documento.Total;
                documento.SetSaldoCaixa(saldo);
            }
        }

        /// <summary>
        /// Returns the index of the first document for which MioCompare.Dates reports 0 against
        /// dia, or -1 when there is none.
        /// </summary>
        public int IndexOfData(DateTime dia)
        {
            for (int i = 0; i < Count; i++)
            {
                if (MioCompare.Dates(this[i].Data, dia) == 0)
                    return i;
            }
            return -1;
        }
    }
}
