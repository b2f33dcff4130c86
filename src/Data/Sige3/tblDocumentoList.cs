/*
 * Declares an abstract, generic list type for tblDocumento rows. Each public method fills the list
 * by calling the inherited LoadFromSP with a stored procedure name, followed by the method's own
 * arguments in the order they are declared. No method returns a value or filters in memory: the
 * procedure alone decides which rows come back, and callers read them afterwards through the
 * DBEntityListBase members. Concrete subclasses fix T to a type derived from tblDocumento and pass
 * in the Sige3Database. Whether a second call replaces or adds to rows already loaded is decided
 * in LoadFromSP, not here.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Table 'tblDocumento'.
	/// </summary>
	[Serializable()]
	public abstract class tblDocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumento
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public tblDocumentoList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        ///  Method 'SelectByrefEntidade'.
        /// </summary>
        public void SelectByrefEntidade(System.Int64 refEntidade)
        {
            // The first eleven methods use the plain tblDocumento_SelectBy prefix rather than the
            // _clist_ one. Each passes a single Int64 key straight through, so a key of 0 or a
            // negative value reaches the procedure unchanged.
            LoadFromSP("tblDocumento_SelectByrefEntidade", refEntidade);
        }


        /// <summary>
        ///  Method 'SelectByrefTipoDocumentoSerie'.
        /// </summary>
        public void SelectByrefTipoDocumentoSerie(System.Int64 refTipoDocumentoSerie)
        {
            // This method follows the same single-key pattern, and only the procedure name
            // differs.
            LoadFromSP("tblDocumento_SelectByrefTipoDocumentoSerie", refTipoDocumentoSerie);
        }
        /// <summary>
        ///  Method 'SelectByrefTerceiro'.
        /// </summary>
        public void SelectByrefTerceiro(System.Int64 refTerceiro)
        {
            // refTerceiro is the only value sent, so any ordering of the loaded rows comes from
            // the procedure.
            LoadFromSP("tblDocumento_SelectByrefTerceiro", refTerceiro);
        }
        /// <summary>
        ///  Method 'SelectByrefUtilizador'.
        /// </summary>
        public void SelectByrefUtilizador(System.Int64 refUtilizador)
        {
            // No validation is done here; an unknown key simply yields whatever the procedure
            // returns, possibly nothing.
            LoadFromSP("tblDocumento_SelectByrefUtilizador", refUtilizador);
        }
        /// <summary>
        ///  Method 'SelectByrefUtilizadorConta'.
        /// </summary>
        public void SelectByrefUtilizadorConta(System.Int64 refUtilizadorConta)
        {
            // The value is sent as a plain Int64 parameter, with nothing but the procedure name to
            // separate it from refUtilizador.
            LoadFromSP("tblDocumento_SelectByrefUtilizadorConta", refUtilizadorConta);
        }
        /// <summary>
        ///  Method 'SelectByrefCondicaoPagamento'.
        /// </summary>
        public void SelectByrefCondicaoPagamento(System.Int64 refCondicaoPagamento)
        {
            // This passes a single key, like SelectRowByCondicaoPagamento, but it names the
            // procedure without the _clist_ segment.
            LoadFromSP("tblDocumento_SelectByrefCondicaoPagamento", refCondicaoPagamento);
        }
        /// <summary>
        ///  Method 'SelectByrefFechoCaixa'.
        /// </summary>
        public void SelectByrefFechoCaixa(System.Int64 refFechoCaixa)
        {
            // SelectRowByFechoCaixa, further down, also takes one Int64 but calls the _clist_
            // procedure, so choose the method by the procedure you need.
            LoadFromSP("tblDocumento_SelectByrefFechoCaixa", refFechoCaixa);
        }
        /// <summary>
        ///  Method 'SelectByrefListagemZ'.
        /// </summary>
        public void SelectByrefListagemZ(System.Int64 refListagemZ)
        {
            // SelectRowByListagemZ is the _clist_ counterpart with the same single Int64 argument.
            LoadFromSP("tblDocumento_SelectByrefListagemZ", refListagemZ);
        }
        /// <summary>
        ///  Method 'SelectByrefPosto'.
        /// </summary>
        public void SelectByrefPosto(System.Int64 refPosto)
        {
            // SelectRowByPosto is the _clist_ counterpart with the same single Int64 argument.
            LoadFromSP("tblDocumento_SelectByrefPosto", refPosto);
        }
        /// <summary>
        ///  Method 'SelectByrefOperador'.
        /// </summary>
        public void SelectByrefOperador(System.Int64 refOperador)
        {
            // The key is passed through unchanged.
            LoadFromSP("tblDocumento_SelectByrefOperador", refOperador);
        }
        /// <summary>
        ///  Method 'SelectByrefVending'.
        /// </summary>
        public void SelectByrefVending(System.Int64 refVending)
        {
            // This is the last method of the plain-prefix group; everything from here on calls a
            // tblDocumento_clist_ procedure.
            LoadFromSP("tblDocumento_SelectByrefVending", refVending);
        }
        /// <summary>
        ///  Method 'GetByTerceiroValorTipo'.
        /// </summary>
        public void GetByTerceiroValorTipo(System.Int64 TerceiroID, System.Decimal valor, System.Int32 tipo)
        {
            // Three values go in this order: key, decimal amount, Int32 type. The decimal is
            // passed at full precision, with no rounding before the call.
            LoadFromSP("tblDocumento_clist_GetByTerceiroValorTipo", TerceiroID, valor, tipo);
        }

        /// <summary>
        ///  Method 'GetByUtilizadorContaValorTipo'.
        /// </summary>
        public void GetByUtilizadorContaValorTipo(System.Int64 UtilizadorConta, System.Decimal valor, System.Int32 tipo)
        {
            // This has the same parameter shape as GetByTerceiroValorTipo, so the two methods
            // differ only in the procedure they name.
            LoadFromSP("tblDocumento_clist_GetByUtilizadorContaValorTipo", UtilizadorConta, valor, tipo);
        }

        /// <summary>
        ///  Method 'GetLastRowDocumentoDia'.
        /// </summary>
        public void GetLastRowDocumentoDia(System.Int64 UtilizadorID, System.DateTime data)
        {
            // Despite the Get prefix, this returns nothing; every row the procedure yields lands
            // in the list, so a caller wanting a single row should check how many arrived.
            LoadFromSP("tblDocumento_clist_GetLastRowDocumentoDia", UtilizadorID, data);
        }

        /// <summary>
        ///  Method 'SelectByFornecedorTipoDatas'.
        /// </summary>
        public void SelectByFornecedorTipoDatas(System.Int64 Fornecedor, System.Int64 TipoDocumento, System.DateTime dataInicio, System.DateTime dataFim)
        {
            // The four values are key, type key, and then two DateTime bounds. Nothing here checks
            // that dataInicio is not after dataFim, and the procedure decides whether the bounds
            // are inclusive.
            LoadFromSP("tblDocumento_clist_SelectByFornecedorTipoDatas", Fornecedor, TipoDocumento, dataInicio, dataFim);
        }

        /// <summary>
        ///  Method 'SelectByNotTransferidos'.
        /// </summary>
        public void SelectByNotTransferidos()
        {
            // This takes no arguments, so its selection criteria can only be changed in the stored
            // procedure itself.
            LoadFromSP("tblDocumento_clist_SelectByNotTransferidos");
        }

        /// <summary>
        ///  Method 'SelectByNotTransferidosRecibosComValor'.
        /// </summary>
        public void SelectByNotTransferidosRecibosComValor()
        {
            // This is also parameterless; it differs from SelectByNotTransferidos only in the
            // procedure called.
            LoadFromSP("tblDocumento_clist_SelectByNotTransferidosRecibosComValor");
        }

        /// <summary>
        ///  Method 'SelectByRequisicaoFornecedorDatas'.
        /// </summary>
        public void SelectByRequisicaoFornecedorDatas(System.Int64 Fornecedor, System.DateTime dataInicio, System.DateTime dataFim)
        {
            // The Fornecedor key comes first, followed by the start and end DateTime values.
            LoadFromSP("tblDocumento_clist_SelectByRequisicaoFornecedorDatas", Fornecedor, dataInicio, dataFim);
        }

        /// <summary>
        ///  Method 'SelectByRequisicoesPorFechar'.
        /// </summary>
        public void SelectByRequisicoesPorFechar()
        {
            // This is parameterless; the procedure alone picks the rows.
            LoadFromSP("tblDocumento_clist_SelectByRequisicoesPorFechar");
        }

        /// <summary>
        ///  Method 'SelectDocumentosAbertosRowByTerceiro'.
        /// </summary>
        public void SelectDocumentosAbertosRowByTerceiro(System.Int32 dias, System.Int64 terceiroid)
        {
            // The Int32 dias comes before the Int64 key here. Most methods in this class put the
            // key first, so keep the order when calling.
            LoadFromSP("tblDocumento_clist_SelectDocumentosAbertosRowByTerceiro", dias, terceiroid);
        }

        /// <summary>
        ///  Method 'SelectDocumentosProdutosByFornecedor'.
        /// </summary>
        public void SelectDocumentosProdutosByFornecedor(System.Int64 Fornecedor, System.DateTime dataInicio, System.DateTime dataFim, System.Boolean Entradas, System.Boolean RegularizacaoEntrada, System.Boolean RegularizacaoSaida)
        {
            // Six positional values are sent. The three Boolean flags go separately in the order
            // Entradas, RegularizacaoEntrada, RegularizacaoSaida, so any mix of them, including
            // all false, reaches the procedure as given.
            LoadFromSP("tblDocumento_clist_SelectDocumentosProdutosByFornecedor", Fornecedor, dataInicio, dataFim, Entradas, RegularizacaoEntrada, RegularizacaoSaida);
        }

        /// <summary>
        ///  Method 'SelectEmCestoNaoFacturado'.
        /// </summary>
        public void SelectEmCestoNaoFacturado(System.DateTime data, System.Int64 utilizadorid)
        {
            // The date comes first and the user key second. This is the reverse of
            // GetLastRowDocumentoDia, which takes the key first.
            LoadFromSP("tblDocumento_clist_SelectEmCestoNaoFacturado", data, utilizadorid);
        }

        /// <summary>
        ///  Method 'SelectForSAFT'.
        /// </summary>
        public void SelectForSAFT(System.DateTime inicio, System.DateTime Fim, System.Int64 entidade)
        {
            // The order is start, end, then the entidade key, and both DateTime values are passed
            // without conversion.
            LoadFromSP("tblDocumento_clist_SelectForSAFT", inicio, Fim, entidade);
        }

        /// <summary>
        ///  Method 'SelectForSAFTAO'.
        /// </summary>
        public void SelectForSAFTAO(System.DateTime inicio, System.DateTime Fim)
        {
            // This matches SelectForSAFT but without the entidade key, so only the two dates go to
            // the procedure.
            LoadFromSP("tblDocumento_clist_SelectForSAFTAO", inicio, Fim);
        }

        /// <summary>
        ///  Method 'SelectRowAll1'.
        /// </summary>
        public void SelectRowAll1()
        {
            // No filter values are sent.
            LoadFromSP("tblDocumento_clist_SelectRowAll1");
        }

        /// <summary>
        ///  Method 'SelectRowByCondicaoPagamento'.
        /// </summary>
        public void SelectRowByCondicaoPagamento(System.Int64 ID)
        {
            // The parameter is named ID, but which column it matches is set by the procedure named
            // here.
            LoadFromSP("tblDocumento_clist_SelectRowByCondicaoPagamento", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByDocumentosAbertosOrderDataDesc'.
        /// </summary>
        public void SelectRowByDocumentosAbertosOrderDataDesc(System.Int32 dias)
        {
            // Only the Int32 dias is sent; this method applies no range check to it, so zero or a
            // negative count reaches the procedure unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByDocumentosAbertosOrderDataDesc", dias);
        }

        /// <summary>
        ///  Method 'SelectRowByFechoCaixa'.
        /// </summary>
        public void SelectRowByFechoCaixa(System.Int64 ID)
        {
            // This takes a single Int64 key and is the _clist_ counterpart of
            // SelectByrefFechoCaixa.
            LoadFromSP("tblDocumento_clist_SelectRowByFechoCaixa", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByFechoCaixaData'.
        /// </summary>
        public void SelectRowByFechoCaixaData(System.Int64 ID, System.DateTime Data)
        {
            // This is the same as SelectRowByFechoCaixa, plus a DateTime after the key.
            LoadFromSP("tblDocumento_clist_SelectRowByFechoCaixaData", ID, Data);
        }

        /// <summary>
        ///  Method 'SelectRowByID'.
        /// </summary>
        public void SelectRowByID(System.Int64 ID)
        {
            // Even a lookup by a single ID loads into the list rather than returning one entity,
            // so the caller reads the row from the list and finds it empty if nothing matched.
            LoadFromSP("tblDocumento_clist_SelectRowByID", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByInvoiceNo'.
        /// </summary>
        public void SelectRowByInvoiceNo(System.String InvoiceNo)
        {
            // The string is passed as given; this method does not check for null, empty or
            // surrounding spaces.
            LoadFromSP("tblDocumento_clist_SelectRowByInvoiceNo", InvoiceNo);
        }

        /// <summary>
        ///  Method 'SelectRowByListagemZ'.
        /// </summary>
        public void SelectRowByListagemZ(System.Int64 ID)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByListagemZ", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByNavisionExport'.
        /// </summary>
        public void SelectRowByNavisionExport(System.Int64 ID)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByNavisionExport", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByNavisionExportNullData'.
        /// </summary>
        public void SelectRowByNavisionExportNullData(System.DateTime Data)
        {
            // Only a DateTime is sent; no key accompanies it.
            LoadFromSP("tblDocumento_clist_SelectRowByNavisionExportNullData", Data);
        }

        /// <summary>
        ///  Method 'SelectRowByNewListZ'.
        /// </summary>
        public void SelectRowByNewListZ(System.Int64 postoID, System.DateTime data)
        {
            // The Int64 key comes first, then the DateTime.
            LoadFromSP("tblDocumento_clist_SelectRowByNewListZ", postoID, data);
        }

        /// <summary>
        ///  Method 'SelectRowByNewSigeExport'.
        /// </summary>
        public void SelectRowByNewSigeExport(System.DateTime Data)
        {
            // Only a DateTime is sent.
            LoadFromSP("tblDocumento_clist_SelectRowByNewSigeExport", Data);
        }

        /// <summary>
        ///  Method 'SelectRowByNIF'.
        /// </summary>
        public void SelectRowByNIF(System.String nif)
        {
            // As with SelectRowByInvoiceNo, the string reaches the procedure untrimmed and
            // unchecked.
            LoadFromSP("tblDocumento_clist_SelectRowByNIF", nif);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodo'.
        /// </summary>
        public void SelectRowByPeriodo(System.DateTime Inicio, System.DateTime Fim)
        {
            // Both arguments are DateTime, so swapping Inicio and Fim compiles silently and sends
            // a reversed range.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodo", Inicio, Fim);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodoPosto'.
        /// </summary>
        public void SelectRowByPeriodoPosto(System.DateTime Inicio, System.DateTime Fim, System.Int64 Posto)
        {
            // The dates come first and the Int64 key last; the SelectRowByPeriodo variants below
            // follow this dates-first order.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodoPosto", Inicio, Fim, Posto);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodoSubsidiada'.
        /// </summary>
        public void SelectRowByPeriodoSubsidiada(System.DateTime Inicio, System.DateTime Fim)
        {
            // This is parameterless apart from the two dates.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodoSubsidiada", Inicio, Fim);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodoTerceiro'.
        /// </summary>
        public void SelectRowByPeriodoTerceiro(System.DateTime Inicio, System.DateTime Fim, System.Int64 Terceiro)
        {
            // The dates come first, then the Int64 key.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodoTerceiro", Inicio, Fim, Terceiro);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodoTipo'.
        /// </summary>
        public void SelectRowByPeriodoTipo(System.DateTime Inicio, System.DateTime Fim, System.Int32 Tipo)
        {
            // The dates come first, then the Int32 Tipo. Compare SelectRowByTipoInicioFim, which
            // puts Tipo first.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodoTipo", Inicio, Fim, Tipo);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodoTipoConta'.
        /// </summary>
        public void SelectRowByPeriodoTipoConta(System.DateTime Inicio, System.DateTime Fim, System.Int32 tipoconta)
        {
            // tipoconta is an Int32 that follows the two dates.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodoTipoConta", Inicio, Fim, tipoconta);
        }

        /// <summary>
        ///  Method 'SelectRowByPeriodoUtilizador'.
        /// </summary>
        public void SelectRowByPeriodoUtilizador(System.DateTime Inicio, System.DateTime Fim, System.Int64 utilizador)
        {
            // The dates come first, then the Int64 user key.
            LoadFromSP("tblDocumento_clist_SelectRowByPeriodoUtilizador", Inicio, Fim, utilizador);
        }

        /// <summary>
        ///  Method 'SelectRowByPesquisa'.
        /// </summary>
        public void SelectRowByPesquisa(System.DateTime DataI, System.DateTime DataF, System.Int64 terceiroid)
        {
            // DataI and DataF are passed in that order, followed by the key.
            LoadFromSP("tblDocumento_clist_SelectRowByPesquisa", DataI, DataF, terceiroid);
        }

        /// <summary>
        ///  Method 'SelectRowByPlano'.
        /// </summary>
        public void SelectRowByPlano(System.Int64 ID)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByPlano", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByPosto'.
        /// </summary>
        public void SelectRowByPosto(System.Int64 ID)
        {
            // A single Int64 key is the _clist_ counterpart of SelectByrefPosto.
            LoadFromSP("tblDocumento_clist_SelectRowByPosto", ID);
        }

        /// <summary>
        ///  Method 'SelectRowByPostoDia'.
        /// </summary>
        public void SelectRowByPostoDia(System.Int64 ID, System.DateTime dia, System.Int32 qtd, System.Boolean descendente)
        {
            // Four values are sent: key, DateTime, the Int32 qtd and the Boolean descendente.
            // Whatever qtd and descendente do is handled in the procedure, and this method does
            // not bound qtd.
            LoadFromSP("tblDocumento_clist_SelectRowByPostoDia", ID, dia, qtd, descendente);
        }

        /// <summary>
        ///  Method 'SelectRowByPostoTop'.
        /// </summary>
        public void SelectRowByPostoTop(System.Int64 ID, System.Int32 NumeroLinhas)
        {
            // NumeroLinhas is an Int32 passed after the key, with no check for zero or negative
            // values here.
            LoadFromSP("tblDocumento_clist_SelectRowByPostoTop", ID, NumeroLinhas);
        }

        /// <summary>
        ///  Method 'SelectRowByrefDocumentoEstorno'.
        /// </summary>
        public void SelectRowByrefDocumentoEstorno(System.Int64 refDocumentoEstorno)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByrefDocumentoEstorno", refDocumentoEstorno);
        }

        /// <summary>
        ///  Method 'SelectRowByRetornoDebitoDirecto'.
        /// </summary>
        public void SelectRowByRetornoDebitoDirecto(System.Int64 ID)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByRetornoDebitoDirecto", ID);
        }

        /// <summary>
        ///  Method 'SelectRowBySemFechoCaixaData'.
        /// </summary>
        public void SelectRowBySemFechoCaixaData(System.Int64 ID, System.DateTime Data, System.Boolean UsaFaturas)
        {
            // The Boolean UsaFaturas comes last, after the key and the date.
            LoadFromSP("tblDocumento_clist_SelectRowBySemFechoCaixaData", ID, Data, UsaFaturas);
        }

        /// <summary>
        ///  Method 'SelectRowBySemFechoCaixaPostoDataTipo'.
        /// </summary>
        public void SelectRowBySemFechoCaixaPostoDataTipo(System.Int64 refPosto, System.DateTime Data, System.Int32 Tipo)
        {
            // The order is refPosto, Data, Tipo, which differs from SelectRowByTipoPosto, where
            // Tipo leads.
            LoadFromSP("tblDocumento_clist_SelectRowBySemFechoCaixaPostoDataTipo", refPosto, Data, Tipo);
        }

        /// <summary>
        ///  Method 'SelectRowBySerie'.
        /// </summary>
        public void SelectRowBySerie(System.Int64 Serie)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowBySerie", Serie);
        }

        /// <summary>
        ///  Method 'SelectRowBySerieDatas'.
        /// </summary>
        public void SelectRowBySerieDatas(System.Int64 Serie, System.DateTime DataI, System.DateTime DataF)
        {
            // The key comes first, then DataI and DataF.
            LoadFromSP("tblDocumento_clist_SelectRowBySerieDatas", Serie, DataI, DataF);
        }

        /// <summary>
        ///  Method 'SelectRowBySerieNumero'.
        /// </summary>
        public void SelectRowBySerieNumero(System.Int64 Serie, System.Int32 Numero)
        {
            // Serie is Int64 and Numero is Int32, so an int argument for Serie compiles, while a
            // long argument for Numero does not.
            LoadFromSP("tblDocumento_clist_SelectRowBySerieNumero", Serie, Numero);
        }

        /// <summary>
        ///  Method 'SelectRowBySigeExport'.
        /// </summary>
        public void SelectRowBySigeExport(System.Int64 SigeExport)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowBySigeExport", SigeExport);
        }

        /// <summary>
        ///  Method 'SelectRowByStatus'.
        /// </summary>
        public void SelectRowByStatus(System.Int32 Status)
        {
            // Only the Int32 Status is sent.
            LoadFromSP("tblDocumento_clist_SelectRowByStatus", Status);
        }

        /// <summary>
        ///  Method 'SelectRowByStatusDates'.
        /// </summary>
        public void SelectRowByStatusDates(System.Int32 Status, System.DateTime inicio, System.DateTime Fim)
        {
            // Status comes first, then the start and end dates.
            LoadFromSP("tblDocumento_clist_SelectRowByStatusDates", Status, inicio, Fim);
        }

        /// <summary>
        ///  Method 'SelectRowByTerceiroOrderDataDesc'.
        /// </summary>
        public void SelectRowByTerceiroOrderDataDesc(System.Int64 TerceiroID)
        {
            // A single Int64 key is sent, and any row ordering is applied by the procedure.
            LoadFromSP("tblDocumento_clist_SelectRowByTerceiroOrderDataDesc", TerceiroID);
        }

        /// <summary>
        ///  Method 'SelectRowByTerceiroOrderSerie'.
        /// </summary>
        public void SelectRowByTerceiroOrderSerie(System.Int64 TerceiroID)
        {
            // This has the same argument as SelectRowByTerceiroOrderDataDesc; only the procedure
            // differs.
            LoadFromSP("tblDocumento_clist_SelectRowByTerceiroOrderSerie", TerceiroID);
        }

        /// <summary>
        ///  Method 'SelectRowByTerceiroStatusOrderDataDesc'.
        /// </summary>
        public void SelectRowByTerceiroStatusOrderDataDesc(System.Int64 TerceiroID, System.Int32 Status)
        {
            // The key comes first, then the Int32 Status.
            LoadFromSP("tblDocumento_clist_SelectRowByTerceiroStatusOrderDataDesc", TerceiroID, Status);
        }

        /// <summary>
        ///  Method 'SelectRowByTipo'.
        /// </summary>
        public void SelectRowByTipo(System.Int32 Tipo)
        {
            // Only the Int32 Tipo is sent.
            LoadFromSP("tblDocumento_clist_SelectRowByTipo", Tipo);
        }

        /// <summary>
        ///  Method 'SelectRowByTipoInicioFim'.
        /// </summary>
        public void SelectRowByTipoInicioFim(System.Int32 Tipo, System.DateTime Inicio, System.DateTime Fim)
        {
            // Tipo leads here, followed by the two dates, which is the reverse of
            // SelectRowByPeriodoTipo.
            LoadFromSP("tblDocumento_clist_SelectRowByTipoInicioFim", Tipo, Inicio, Fim);
        }

        /// <summary>
        ///  Method 'SelectRowByTipoNaoExtornado'.
        /// </summary>
        public void SelectRowByTipoNaoExtornado(System.Int32 Tipo)
        {
            // Only the Int32 Tipo is sent.
            LoadFromSP("tblDocumento_clist_SelectRowByTipoNaoExtornado", Tipo);
        }

        /// <summary>
        ///  Method 'SelectRowByTipoNumero'.
        /// </summary>
        public void SelectRowByTipoNumero(System.Int32 Tipo, System.Int32 numero)
        {
            // Both parameters are Int32, so swapping Tipo and numero compiles without warning and
            // queries with the values reversed.
            LoadFromSP("tblDocumento_clist_SelectRowByTipoNumero", Tipo, numero);
        }

        /// <summary>
        ///  Method 'SelectRowByTipoPosto'.
        /// </summary>
        public void SelectRowByTipoPosto(System.Int32 Tipo, System.Int64 Posto)
        {
            // Tipo comes before the Int64 Posto, and an int passed for Posto converts implicitly.
            LoadFromSP("tblDocumento_clist_SelectRowByTipoPosto", Tipo, Posto);
        }

        /// <summary>
        ///  Method 'SelectRowByTipoPostoNaoEstornadosDia'.
        /// </summary>
        public void SelectRowByTipoPostoNaoEstornadosDia(System.Int32 Tipo, System.Int64 Posto, System.DateTime dia, System.Boolean facturaRecibo)
        {
            // The Dia variant takes a DateTime in third place; its sibling
            // SelectRowByTipoPostoNaoEstornadosDias takes an Int32 count there instead.
            LoadFromSP("tblDocumento_clist_SelectRowByTipoPostoNaoEstornadosDia", Tipo, Posto, dia, facturaRecibo);
        }

        /// <summary>
        ///  Method 'SelectRowByTipoPostoNaoEstornadosDias'.
        /// </summary>
        public void SelectRowByTipoPostoNaoEstornadosDias(System.Int32 Tipo, System.Int64 Posto, System.Int32 dias, System.Boolean facturaRecibo)
        {
            // The same arguments as the Dia variant are sent, except that dias is an Int32 count,
            // not a DateTime.
            LoadFromSP("tblDocumento_clist_SelectRowByTipoPostoNaoEstornadosDias", Tipo, Posto, dias, facturaRecibo);
        }

        /// <summary>
        ///  Method 'SelectRowByUtilizador'.
        /// </summary>
        public void SelectRowByUtilizador(System.Int64 UtilizadorID)
        {
            // A single Int64 key is passed through unchanged.
            LoadFromSP("tblDocumento_clist_SelectRowByUtilizador", UtilizadorID);
        }

        /// <summary>
        ///  Method 'SelectRowByUtilizadorNaoExtornadosTipoContaDia'.
        /// </summary>
        public void SelectRowByUtilizadorNaoExtornadosTipoContaDia(System.Int64 UtilizadorID, System.Int32 tipoconta, System.DateTime dia, System.Boolean recibos)
        {
            // The order is key, Int32 tipoconta, DateTime, then the Boolean recibos.
            LoadFromSP("tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaDia", UtilizadorID, tipoconta, dia, recibos);
        }

        /// <summary>
        ///  Method 'SelectRowByUtilizadorNaoExtornadosTipoContaDias'.
        /// </summary>
        public void SelectRowByUtilizadorNaoExtornadosTipoContaDias(System.Int64 UtilizadorID, System.Int32 tipoconta, System.Int32 dias, System.Boolean recibos)
        {
            // This is the Dias counterpart of the method above, with an Int32 count in place of
            // the DateTime.
            LoadFromSP("tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaDias", UtilizadorID, tipoconta, dias, recibos);
        }

        /// <summary>
        ///  Method 'SelectRowByUtilizadorNaoExtornadosTipoContaPostoDia'.
        /// </summary>
        public void SelectRowByUtilizadorNaoExtornadosTipoContaPostoDia(System.Int64 UtilizadorID, System.Int32 tipoconta, System.Int64 posto, System.DateTime dia, System.Boolean recibo)
        {
            // Five values are sent, with the Int64 posto inserted between tipoconta and the date.
            LoadFromSP("tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaPostoDia", UtilizadorID, tipoconta, posto, dia, recibo);
        }

        /// <summary>
        ///  Method 'SelectRowByUtilizadorNaoExtornadosTipoContaPostoDias'.
        /// </summary>
        public void SelectRowByUtilizadorNaoExtornadosTipoContaPostoDias(System.Int64 UtilizadorID, System.Int32 tipoconta, System.Int64 posto, System.Int32 dias, System.Boolean recibo)
        {
            // This is the Dias counterpart of the method above, with an Int32 count in place of
            // the DateTime.
            LoadFromSP("tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaPostoDias", UtilizadorID, tipoconta, posto, dias, recibo);
        }

        /// <summary>
        ///  Method 'SelectRowByUtilizadorOrderSerie'.
        /// </summary>
        public void SelectRowByUtilizadorOrderSerie(System.Int64 UtilizadorID)
        {
            // A single Int64 key is sent; the row ordering is set by the procedure.
            LoadFromSP("tblDocumento_clist_SelectRowByUtilizadorOrderSerie", UtilizadorID);
        }

        /// <summary>
        ///  Method 'SelectTicketsToPrimaveraMais'.
        /// </summary>
        public void SelectTicketsToPrimaveraMais()
        {
            // This is parameterless.
            LoadFromSP("tblDocumento_clist_SelectTicketsToPrimaveraMais");
        }

        /// <summary>
        ///  Method 'SelectToExport'.
        /// </summary>
        public void SelectToExport(System.DateTime DataInicio, System.DateTime DataFim, System.Int64 UtilizadorID, System.Int64 TerceiroID)
        {
            // Two Int64 keys sit side by side after the dates, so swapping UtilizadorID and
            // TerceiroID compiles without complaint.
            LoadFromSP("tblDocumento_clist_SelectToExport", DataInicio, DataFim, UtilizadorID, TerceiroID);
        }

        /// <summary>
        ///  Method 'SelectToExportSAP'.
        /// </summary>
        public void SelectToExportSAP()
        {
            // This is parameterless.
            LoadFromSP("tblDocumento_clist_SelectToExportSAP");
        }

        /// <summary>
        ///  Method 'SelectToExportZalreno'.
        /// </summary>
        public void SelectToExportZalreno()
        {
            // This is parameterless.
            LoadFromSP("tblDocumento_clist_SelectToExportZalreno");
        }
        /// <summary>
        ///  Method 'SelectToExportWithoutFilter'.
        /// </summary>
        public void SelectToExportWithoutFilter()
        {
            // This is parameterless; it differs from SelectToExport by sending no dates or keys at
            // all.
            LoadFromSP("tblDocumento_clist_SelectToExportWithoutFilter");
        }

        /// <summary>
        ///  Method 'SelectToPrimavera'.
        /// </summary>
        public void SelectToPrimavera()
        {
            // This is parameterless.
            LoadFromSP("tblDocumento_clist_SelectToPrimavera");
        }

        /// <summary>
        ///  Method 'SelectToPrimaveraMais'.
        /// </summary>
        public void SelectToPrimaveraMais()
        {
            // This is parameterless; it is the sibling of SelectTicketsToPrimaveraMais and calls a
            // different procedure.
            LoadFromSP("tblDocumento_clist_SelectToPrimaveraMais");
        }

        /// <summary>
        ///  Method 'SelectToSendysZalsaLia'.
        /// </summary>
        public void SelectToSendysZalsaLia()
        {
            // This is parameterless and is the last query method of the class.
            LoadFromSP("tblDocumento_clist_SelectToSendysZalsaLia");
        }
	}
}
