/*
 * Exposes a long list of named database calls, each as a thin method that passes a fixed name
 * string and its own arguments to the inherited GetFromSP, then returns whatever that call yields
 * as a plain object. Each name string is "prop" followed by the method's own name, and the
 * arguments follow in the order the parameters are declared. The string is a literal, so renaming
 * a method does not change the name it sends; the two stay aligned only if both are edited
 * together. The class holds no state of its own and no method calls another, so the calls can be
 * made in any order. Callers must cast or convert each returned object themselves.
 */
using System;
using System.Net.Mail;
using System.Data.OleDb;
using NLog;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Bound to Sige3Database through the base type's generic argument. Besides each call's own
    /// arguments, its only input is the database given to the constructor, and all real work
    /// happens in the inherited GetFromSP.
    /// </summary>
    public class PropertiesProvider : DBPropertiesProvider<Sige3Database>
    {
        /// <summary>
        /// Hands the database straight to the base constructor and keeps no copy here. Any check of
        /// a null database is left to the base class.
        /// </summary>
        public PropertiesProvider(Sige3Database database)
            : base(database)
        { }

        #region AcertaSaldosSIGE2
        /// <summary>
        /// Sends only the name and no arguments, so the result depends entirely on the current
        /// state of the database.
        /// </summary>
        public object AcertaSaldosSIGE2()
        {
            return GetFromSP("propAcertaSaldosSIGE2");
        }
        #endregion

        #region Acesso_ExisteAcompanhante
        /// <summary>
        /// Passes five values in the order utID, datai, dataf, pontoid, inOut. Nothing here checks
        /// that datai comes before dataf, so a reversed range reaches the call as given.
        /// </summary>
        public object Acesso_ExisteAcompanhante(Int64 utID, DateTime datai, DateTime dataf, Int64 pontoid, Int32 inOut)
        {
            return GetFromSP("propAcesso_ExisteAcompanhante", utID, datai, dataf, pontoid, inOut);
        }
        #endregion

        #region Acesso_TempoDePermanecia
        /// <summary>
        /// Sends Utilizador, Local, Inicio and Fim in that order. Both DateTime values keep their
        /// time of day, because nothing here rounds them to whole days.
        /// </summary>
        public object Acesso_TempoDePermanecia(Int64 Utilizador, Int64 Local, DateTime Inicio, DateTime Fim)
        {
            return GetFromSP("propAcesso_TempoDePermanecia", Utilizador, Local, Inicio, Fim);
        }
        #endregion

        #region AcessoNumeroDeDiasComAcesso
        /// <summary>
        /// The data argument goes out with whatever time of day it carries. If the count should
        /// work on whole calendar days, that trimming must happen in the caller or on the database
        /// side, not here.
        /// </summary>
        public object AcessoNumeroDeDiasComAcesso(Int64 utID, DateTime data)
        {
            return GetFromSP("propAcessoNumeroDeDiasComAcesso", utID, data);
        }
        #endregion

        #region AcessosDentro
        public object AcessosDentro()
        {
            return GetFromSP("propAcessosDentro");
        }
        #endregion

        #region AcessosUtilizadoresDentroByTipo
        /// <summary>
        /// The two ids have different widths: utilizadorTipo is an Int32 and acessoLocalID an
        /// Int64. No conversion is done between them, and each value is passed with its declared
        /// type.
        /// </summary>
        public object AcessosUtilizadoresDentroByTipo(Int32 utilizadorTipo, Int64 acessoLocalID)
        {
            return GetFromSP("propAcessosUtilizadoresDentroByTipo", utilizadorTipo, acessoLocalID);
        }
        #endregion

        #region ActualizaInfoBio
        /// <summary>
        /// ActualizaInfoBio, ActualizaInfoCAN, ActualizaInfoEthernet and ActualizaInfoMXreader
        /// share one shape, with int tipo sent before long ID. Only the name string differs, so a
        /// change to the parameters of one should be checked against the other three.
        /// </summary>
        public object ActualizaInfoBio(int tipo, long ID)
        {
            return GetFromSP("propActualizaInfoBio", tipo, ID);
        }
        #endregion

        #region ActualizaInfoCAN
        public object ActualizaInfoCAN(int tipo, long ID)
        {
            return GetFromSP("propActualizaInfoCAN", tipo, ID);
        }
        #endregion

        #region ActualizaInfoEthernet
        public object ActualizaInfoEthernet(int tipo, long ID)
        {
            return GetFromSP("propActualizaInfoEthernet", tipo, ID);
        }
        #endregion

        #region ActualizaInfoMXreader
        public object ActualizaInfoMXreader(int tipo, long ID)
        {
            return GetFromSP("propActualizaInfoMXreader", tipo, ID);
        }
        #endregion

        #region ActualizarChuveiro
        /// <summary>
        /// Sends gid, cid and satus in that order. The status is a plain int and is not checked
        /// against any range before it is passed on.
        /// </summary>
        public object ActualizarChuveiro(long gid, long cid, int satus)
        {
            return GetFromSP("propActualizarChuveiro", gid, cid, satus);
        }
        #endregion

        #region AlterLasAccessPonto
        /// <summary>
        /// Both values are longs, pid first and PC second. Swapping the two arguments at a call
        /// site compiles without error and would send them in the wrong positions.
        /// </summary>
        public object AlterLasAccessPonto(long pid, long PC)
        {
            return GetFromSP("propAlterLasAccessPonto", pid, PC);
        }
        #endregion

        #region AnoNomeExists
        /// <summary>
        /// A null or empty nome is not rejected here and is passed on unchanged.
        /// </summary>
        public object AnoNomeExists(string nome)
        {
            return GetFromSP("propAnoNomeExists", nome);
        }
        #endregion

        #region ArtigoApoioSaldoUtilizador
        /// <summary>
        /// Produto goes first and Utilizador second. GetRegraProdutoUser further down takes the
        /// same two ids in the same order.
        /// </summary>
        public object ArtigoApoioSaldoUtilizador(Int64 Produto, Int64 Utilizador)
        {
            return GetFromSP("propArtigoApoioSaldoUtilizador", Produto, Utilizador);
        }
        #endregion

        #region BDIsMulti
        public object BDIsMulti()
        {
            return GetFromSP("propBDIsMulti");
        }
        #endregion

        #region BioGetIDForTerminal
        /// <summary>
        /// Sends the single int modo with no range check.
        /// </summary>
        public object BioGetIDForTerminal(int modo)
        {
            return GetFromSP("propBioGetIDForTerminal", modo);
        }
        #endregion

        #region BioRemoveAllUserLocal
        /// <summary>
        /// Takes only a local id. BioRemoveUserLocal below adds a user string to narrow the call to
        /// one user.
        /// </summary>
        public object BioRemoveAllUserLocal(long localid)
        {
            return GetFromSP("propBioRemoveAllUserLocal", localid);
        }
        #endregion

        #region BioRemoveUserLocal
        /// <summary>
        /// The user is a string here, sent after the long localid. BioRemoveUserPonto, which
        /// follows, takes two long ids instead, in the order pontoid then userid.
        /// </summary>
        public object BioRemoveUserLocal(long localid, string user)
        {
            return GetFromSP("propBioRemoveUserLocal", localid, user);
        }
        #endregion

        #region BioRemoveUserPonto
        public object BioRemoveUserPonto(long pontoid, long userid)
        {
            return GetFromSP("propBioRemoveUserPonto", pontoid, userid);
        }
        #endregion

        #region CarregamentosByTipoContaEstabelecimento
        /// <summary>
        /// Sends contaTipo, estabelecimentoID and anoLectivoId. SaldosByTipoContaEstabelecimento
        /// takes the same three values in the same order.
        /// </summary>
        public object CarregamentosByTipoContaEstabelecimento(int contaTipo, long estabelecimentoID, long anoLectivoId)
        {
            return GetFromSP("propCarregamentosByTipoContaEstabelecimento", contaTipo, estabelecimentoID, anoLectivoId);
        }
        #endregion

        #region CartaoMaxNumber
        public object CartaoMaxNumber()
        {
            return GetFromSP("propCartaoMaxNumber");
        }
        #endregion

        #region CartaoPedidoIsProcessado
        /// <summary>
        /// Sends one long ID. Whatever type GetFromSP returns, the caller must convert the object
        /// itself before testing it as a flag.
        /// </summary>
        public object CartaoPedidoIsProcessado(long ID)
        {
            return GetFromSP("propCartaoPedidoIsProcessado", ID);
        }
        #endregion

        #region CartoesHaveChanges
        /// <summary>
        /// The first of several HaveChanges calls (Cartoes, Escalao, Familia, Grupo, Grupos,
        /// Produtos, Regime, Turma, TurmaUtilizador, Utilizadores). Each takes one DateTime,
        /// LastTime, which is forwarded unchanged, and they differ only in the name string.
        /// </summary>
        public object CartoesHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propCartoesHaveChanges", LastTime);
        }
        #endregion

        #region CheckFuroUltimoTempo
        /// <summary>
        /// Sends horarioid, datai and dataf in that order, with no check on the order of the two
        /// dates.
        /// </summary>
        public object CheckFuroUltimoTempo(Int64 horarioid, DateTime datai, DateTime dataf)
        {
            return GetFromSP("propCheckFuroUltimoTempo", horarioid, datai, dataf);
        }
        #endregion

        #region CheckTamanhoProcesso
        /// <summary>
        /// Forwards tamanho as given. Zero or negative values are not rejected here.
        /// </summary>
        public object CheckTamanhoProcesso(Int32 tamanho)
        {
            return GetFromSP("propCheckTamanhoProcesso", tamanho);
        }
        #endregion

        #region CleanLogs
        public object CleanLogs()
        {
            return GetFromSP("propCleanLogs");
        }
        #endregion

        #region ClearAllScheduleUser
        /// <summary>
        /// Sends Scheduleid before terminalid. Both are longs, so a swapped call site still
        /// compiles.
        /// </summary>
        public object ClearAllScheduleUser(long Scheduleid, long terminalid )
        {
            return GetFromSP("propClearAllScheduleUser", Scheduleid, terminalid);
        }
        #endregion

        #region ClearLogVending
        public object ClearLogVending()
        {
            return GetFromSP("propClearLogVending");
        }
        #endregion

        #region ClearSchedule
        /// <summary>
        /// Here the date comes first, followed by TerminalID and tipo. ClearScheduleUtilizador
        /// below starts with userid instead, in the order userid, terminalid, tipo.
        /// </summary>
        public object ClearSchedule(DateTime data, long TerminalID, int tipo)
        {
            return GetFromSP("propClearSchedule", data, TerminalID, tipo);
        }
        #endregion

        #region ClearScheduleByID
        /// <summary>
        /// Takes only the schedule id, with no terminal or date.
        /// </summary>
        public object ClearScheduleByID(long ScheduleID)
        {
            return GetFromSP("propClearScheduleByID", ScheduleID);
        }
        #endregion

        #region ClearScheduleUtilizador
        public object ClearScheduleUtilizador(long userid, long terminalid, int tipo)
        {
            return GetFromSP("propClearScheduleUtilizador", userid, terminalid, tipo);
        }
        #endregion

        #region ContaCaixaByDocumento
        /// <summary>
        /// Int64 and long are the same type, so the many methods below that mix the two spellings
        /// take identical kinds of ids.
        /// </summary>
        public object ContaCaixaByDocumento(Int64 doc)
        {
            return GetFromSP("propContaCaixaByDocumento", doc);
        }
        #endregion

        #region ContaMaxUtilizadores
        public object ContaMaxUtilizadores()
        {
            return GetFromSP("propContaMaxUtilizadores");
        }
        #endregion

        #region CorConfigParam_DeleteByPosto
        public object CorConfigParam_DeleteByPosto(long ID)
        {
            return GetFromSP("propCorConfigParam_DeleteByPosto", ID);
        }
        #endregion

        #region DataPrimeiroMovimento
        public object DataPrimeiroMovimento()
        {
            return GetFromSP("propDataPrimeiroMovimento");
        }
        #endregion

        #region DeleteAcessoLocalUtilizador
        public object DeleteAcessoLocalUtilizador(long ID)
        {
            return GetFromSP("propDeleteAcessoLocalUtilizador", ID);
        }
        #endregion

        #region Documento_CountByClient
        public object Documento_CountByClient(Int64 ClienteID)
        {
            return GetFromSP("propDocumento_CountByClient", ClienteID);
        }
        #endregion

        #region Documento_CountByUtilizador
        public object Documento_CountByUtilizador(Int64 UtilizaodID)
        {
            return GetFromSP("propDocumento_CountByUtilizador", UtilizaodID);
        }
        #endregion

        #region Documento_CountRowsBySerie
        public object Documento_CountRowsBySerie(Int64 TipoDocumentoSerieID)
        {
            return GetFromSP("propDocumento_CountRowsBySerie", TipoDocumentoSerieID);
        }
        #endregion

        #region Documento_Desintegra
        /// <summary>
        /// Documento_Desintegra and Documento_DesintegraStock take the same single ID and differ
        /// only in the name string they send.
        /// </summary>
        public object Documento_Desintegra(long ID)
        {
            return GetFromSP("propDocumento_Desintegra", ID);
        }
        #endregion

        #region Documento_DesintegraStock
        public object Documento_DesintegraStock(long ID)
        {
            return GetFromSP("propDocumento_DesintegraStock", ID);
        }
        #endregion

        #region Documento_IsExtornado
        /// <summary>
        /// Sends one document id. The returned object still needs converting by the caller.
        /// </summary>
        public object Documento_IsExtornado(Int64 DocumentoID)
        {
            return GetFromSP("propDocumento_IsExtornado", DocumentoID);
        }
        #endregion

        #region Documento_LastNumFechadoBySeriePosto
        /// <summary>
        /// Sends SerieID before PostoID, both as longs.
        /// </summary>
        public object Documento_LastNumFechadoBySeriePosto(long SerieID, long PostoID)
        {
            return GetFromSP("propDocumento_LastNumFechadoBySeriePosto", SerieID, PostoID);
        }
        #endregion

        #region Documento_ValorPago
        public object Documento_ValorPago(Int64 ID)
        {
            return GetFromSP("propDocumento_ValorPago", ID);
        }
        #endregion

        #region DocumentoCountByTipoDocumentoSerie
        public object DocumentoCountByTipoDocumentoSerie(long TipoDocumentoSerie)
        {
            return GetFromSP("propDocumentoCountByTipoDocumentoSerie", TipoDocumentoSerie);
        }
        #endregion

        #region DocumentoIntegracao_DeleteByDocumento
        /// <summary>
        /// The DeleteByDocumento calls for DocumentoIntegracao, DocumentoIva and DocumentoLinha
        /// each take just the document id. Each is a separate call, so running several of them goes
        /// out as separate calls, with nothing here grouping them together.
        /// </summary>
        public object DocumentoIntegracao_DeleteByDocumento(long ID)
        {
            return GetFromSP("propDocumentoIntegracao_DeleteByDocumento", ID);
        }
        #endregion

        #region DocumentoIva_DeleteByDocumento
        public object DocumentoIva_DeleteByDocumento(long ID)
        {
            return GetFromSP("propDocumentoIva_DeleteByDocumento", ID);
        }
        #endregion

        #region DocumentoLastDateBySerie
        public object DocumentoLastDateBySerie(long SerieID)
        {
            return GetFromSP("propDocumentoLastDateBySerie", SerieID);
        }
        #endregion

        #region DocumentoLinha_DeleteByDocumento
        public object DocumentoLinha_DeleteByDocumento(Int64 ID)
        {
            return GetFromSP("propDocumentoLinha_DeleteByDocumento", ID);
        }
        #endregion

        #region DocumentoMaxDataByTipoDocumentoSerie
        /// <summary>
        /// Documento MaxData, MaxNum and NewNum by series each take a single series id. Nothing is
        /// cached here, so two calls in a row both go to the database and can return different
        /// values if data changes in between.
        /// </summary>
        public object DocumentoMaxDataByTipoDocumentoSerie(Int64 TipoDocumentoSerie)
        {
            return GetFromSP("propDocumentoMaxDataByTipoDocumentoSerie", TipoDocumentoSerie);
        }
        #endregion

        #region DocumentoMaxNumByTipoDocumentoSerie
        public object DocumentoMaxNumByTipoDocumentoSerie(Int64 TipoDocumentoSerie)
        {
            return GetFromSP("propDocumentoMaxNumByTipoDocumentoSerie", TipoDocumentoSerie);
        }
        #endregion

        #region DocumentoNewNumByTipoDocumentoSerie
        public object DocumentoNewNumByTipoDocumentoSerie(Int64 serie)
        {
            return GetFromSP("propDocumentoNewNumByTipoDocumentoSerie", serie);
        }
        #endregion

        #region DocumentoNumeroAltrerarLastDate
        /// <summary>
        /// Sends ID then data. The DateTime is passed with its full time part.
        /// </summary>
        public object DocumentoNumeroAltrerarLastDate(long ID, DateTime data)
        {
            return GetFromSP("propDocumentoNumeroAltrerarLastDate", ID, data);
        }
        #endregion

        #region DocumentoPrimaveraSetDataEnvio
        /// <summary>
        /// DocumentoPrimaveraSetDataEnvio sends only the document id, so no date is supplied from
        /// this side. The Temporaria variant below takes its date explicitly as a second argument.
        /// </summary>
        public object DocumentoPrimaveraSetDataEnvio(long DocumentoID)
        {
            return GetFromSP("propDocumentoPrimaveraSetDataEnvio", DocumentoID);
        }
        #endregion

        #region DocumentoPrimaveraSetUltimaDataEnvioTemporaria
        public object DocumentoPrimaveraSetUltimaDataEnvioTemporaria(long DocumentoID, DateTime data)
        {
            return GetFromSP("propDocumentoPrimaveraSetUltimaDataEnvioTemporaria", DocumentoID, data);
        }
        #endregion

        #region DocumentoTransferidoSetDataEnvio
        /// <summary>
        /// Like the call above, it sends only the document id and no date value.
        /// </summary>
        public object DocumentoTransferidoSetDataEnvio(long DocumentoID)
        {
            return GetFromSP("propDocumentoTransferidoSetDataEnvio", DocumentoID);
        }
        #endregion

        #region EntregaDetalhe_Saldo
        public object EntregaDetalhe_Saldo(long EntregaID)
        {
            return GetFromSP("propEntregaDetalhe_Saldo", EntregaID);
        }
        #endregion

        #region EscalaoHaveChanges
        public object EscalaoHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propEscalaoHaveChanges", LastTime);
        }
        #endregion

        #region EscolaID
        public object EscolaID()
        {
            return GetFromSP("propEscolaID");
        }
        #endregion

        #region ExisteAcessoMaster
        public object ExisteAcessoMaster(long AcessoPontoID, long UtilizadorID)
        {
            return GetFromSP("propExisteAcessoMaster", AcessoPontoID, UtilizadorID);
        }
        #endregion

        #region ExisteAcessosEnvio
        public object ExisteAcessosEnvio()
        {
            return GetFromSP("propExisteAcessosEnvio");
        }
        #endregion

        #region ExisteDocumentoManual
        /// <summary>
        /// Sends the string hashControl before the long id. A null hashControl is passed on
        /// unchanged.
        /// </summary>
        public object ExisteDocumentoManual(string hashControl, long id)
        {
            return GetFromSP("propExisteDocumentoManual", hashControl, id);
        }
        #endregion

        #region ExisteLinhaComProduto
        public object ExisteLinhaComProduto(Int64 ID)
        {
            return GetFromSP("propExisteLinhaComProduto", ID);
        }
        #endregion

        #region ExistemAlunosAnoLectivo
        public object ExistemAlunosAnoLectivo(long ID)
        {
            return GetFromSP("propExistemAlunosAnoLectivo", ID);
        }
        #endregion

        #region ExistemMarcacoesPeriodo
        public object ExistemMarcacoesPeriodo(long ID)
        {
            return GetFromSP("propExistemMarcacoesPeriodo", ID);
        }
        #endregion

        #region ExisteMovimentosArmazem
        public object ExisteMovimentosArmazem(long id)
        {
            return GetFromSP("propExisteMovimentosArmazem", id);
        }
        #endregion

        #region ExistePagamentoHorario
        public object ExistePagamentoHorario(long ID)
        {
            return GetFromSP("propExistePagamentoHorario", ID);
        }
        #endregion

        #region ExisteRequesicoes
        /// <summary>
        /// Takes an int estado and sends it without checking its range.
        /// </summary>
        public object ExisteRequesicoes(int estado)
        {
            return GetFromSP("propExisteRequesicoes", estado);
        }
        #endregion

        #region ExisteUtilizadoresRefeitorio
        public object ExisteUtilizadoresRefeitorio(long RefeitorioID)
        {
            return GetFromSP("propExisteUtilizadoresRefeitorio", RefeitorioID);
        }
        #endregion

        #region ExisteVendasProdutos
        /// <summary>
        /// Both codigo and descricao are strings and both are forwarded. A null in either is not
        /// filtered out here.
        /// </summary>
        public object ExisteVendasProdutos(string codigo, string descricao)
        {
            return GetFromSP("propExisteVendasProdutos", codigo, descricao);
        }
        #endregion

        #region FamiliaHaveChanges
        public object FamiliaHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propFamiliaHaveChanges", LastTime);
        }
        #endregion

        #region FechoCaixa_LastDataByPosto
        public object FechoCaixa_LastDataByPosto(long ID)
        {
            return GetFromSP("propFechoCaixa_LastDataByPosto", ID);
        }
        #endregion

        #region FechoCaixa_LastDataByPostoTipo
        /// <summary>
        /// Same id as FechoCaixa_LastDataByPosto, plus a Tipo int sent second.
        /// </summary>
        public object FechoCaixa_LastDataByPostoTipo(long ID, Int32 Tipo)
        {
            return GetFromSP("propFechoCaixa_LastDataByPostoTipo", ID, Tipo);
        }
        #endregion

        #region FechoCaixaLastAbertoFechado
        public object FechoCaixaLastAbertoFechado(long planoID)
        {
            return GetFromSP("propFechoCaixaLastAbertoFechado", planoID);
        }
        #endregion

        #region GestaoEspacoCanCancelar
        /// <summary>
        /// Sends baseid then data, and the time of day in data is kept.
        /// </summary>
        public object GestaoEspacoCanCancelar(Int64 baseid, DateTime data)
        {
            return GetFromSP("propGestaoEspacoCanCancelar", baseid, data);
        }
        #endregion

        #region GestDescontoIrmaos
        public object GestDescontoIrmaos(long utilizadorID)
        {
            return GetFromSP("propGestDescontoIrmaos", utilizadorID);
        }
        #endregion

        #region GetAcessosDia
        /// <summary>
        /// GetAcessosDia, GetAcessosMensal and GetAcessosSemana all take data, regra and userid in
        /// that order. The data value is not moved to the start of a day, week or month here, so it
        /// reaches the call exactly as given.
        /// </summary>
        public object GetAcessosDia(DateTime data, long regra, long userid)
        {
            return GetFromSP("propGetAcessosDia", data, regra, userid);
        }
        #endregion

        #region GetAcessosMensal
        public object GetAcessosMensal(DateTime data, long regra, long userid)
        {
            return GetFromSP("propGetAcessosMensal", data, regra, userid);
        }
        #endregion

        #region GetAcessosSemana
        public object GetAcessosSemana(DateTime data, long regra, long userid)
        {
            return GetFromSP("propGetAcessosSemana", data, regra, userid);
        }
        #endregion

        #region GetBioTransfer
        public object GetBioTransfer()
        {
            return GetFromSP("propGetBioTransfer");
        }
        #endregion

        #region GetBioTransferRefeitorios
        public object GetBioTransferRefeitorios()
        {
            return GetFromSP("propGetBioTransferRefeitorios");
        }
        #endregion

        #region GetCanExtornarParquePre
        /// <summary>
        /// Sends RegraUTID before UtilizadorID, both as longs.
        /// </summary>
        public object GetCanExtornarParquePre(long RegraUTID, long UtilizadorID)
        {
            return GetFromSP("propGetCanExtornarParquePre", RegraUTID, UtilizadorID);
        }
        #endregion

        #region GetCentroCusto
        /// <summary>
        /// GetCentroCusto and GetContaAnalitica take the same three ids in the same order:
        /// UtilizadorID, ProdutoID, PostoID.
        /// </summary>
        public object GetCentroCusto(long UtilizadorID, long ProdutoID, long PostoID)
        {
            return GetFromSP("propGetCentroCusto", UtilizadorID, ProdutoID, PostoID);
        }
        #endregion

        #region GetChaveTr2000
        /// <summary>
        /// Sends the long UserID followed by the string SysID. A null SysID is passed on unchanged.
        /// </summary>
        public object GetChaveTr2000(long UserID, string SysID)
        {
            return GetFromSP("propGetChaveTr2000", UserID, SysID);
        }
        #endregion

        #region GetCodigo
        public object GetCodigo()
        {
            return GetFromSP("propGetCodigo");
        }
        #endregion

        #region GetContaAnalitica
        public object GetContaAnalitica(long UtilizadorID, long ProdutoID, long PostoID)
        {
            return GetFromSP("propGetContaAnalitica", UtilizadorID, ProdutoID, PostoID);
        }
        #endregion

        #region GetDataMin
        public object GetDataMin()
        {
            return GetFromSP("propGetDataMin");
        }
        #endregion

        #region GetDate
        /// <summary>
        /// Takes no arguments. The result comes back as an object, so a caller that needs a
        /// DateTime must convert it.
        /// </summary>
        public object GetDate()
        {
            return GetFromSP("propGetDate");
        }
        #endregion

        #region GetDespesaSuplementosAnoLectivo
        /// <summary>
        /// Of the GetDespesaSuplementos calls, AnoLectivo and Total take a range (contaid, datai,
        /// dataf), while Anual, Diaria, Mensal and Semanal take one date (contaid, data).
        /// ManhaTarde adds a bool manha as a third value.
        /// </summary>
        public object GetDespesaSuplementosAnoLectivo(long contaid, DateTime datai, DateTime dataf)
        {
            return GetFromSP("propGetDespesaSuplementosAnoLectivo", contaid, datai, dataf);
        }
        #endregion

        #region GetDespesaSuplementosAnual
        public object GetDespesaSuplementosAnual(long contaid, DateTime data)
        {
            return GetFromSP("propGetDespesaSuplementosAnual", contaid, data);
        }
        #endregion

        #region GetDespesaSuplementosDiaria
        public object GetDespesaSuplementosDiaria(long contaid, DateTime data)
        {
            return GetFromSP("propGetDespesaSuplementosDiaria", contaid, data);
        }
        #endregion

        #region GetDespesaSuplementosManhaTarde
        /// <summary>
        /// The bool manha goes third, after contaid and data, and is forwarded as given.
        /// </summary>
        public object GetDespesaSuplementosManhaTarde(long contaid, DateTime data, bool manha)
        {
            return GetFromSP("propGetDespesaSuplementosManhaTarde", contaid, data, manha);
        }
        #endregion

        #region GetDespesaSuplementosMensal
        public object GetDespesaSuplementosMensal(long contaid, DateTime data)
        {
            return GetFromSP("propGetDespesaSuplementosMensal", contaid, data);
        }
        #endregion

        #region GetDespesaSuplementosSemanal
        public object GetDespesaSuplementosSemanal(long contaid, DateTime data)
        {
            return GetFromSP("propGetDespesaSuplementosSemanal", contaid, data);
        }
        #endregion

        #region GetDespesaSuplementosTotal
        public object GetDespesaSuplementosTotal(long contaid, DateTime datai, DateTime dataf)
        {
            return GetFromSP("propGetDespesaSuplementosTotal", contaid, datai, dataf);
        }
        #endregion

        #region GetEntidadeBD
        public object GetEntidadeBD()
        {
            return GetFromSP("propGetEntidadeBD");
        }
        #endregion

        #region GetIDAnteriorDestino
        /// <summary>
        /// The four GetIDAnterior and GetIDProxima calls take the current ID first. The second
        /// value is IDDestinatario for the Destino forms and IDRemetente for the Origem forms.
        /// </summary>
        public object GetIDAnteriorDestino(long ID, long IDDestinatario)
        {
            return GetFromSP("propGetIDAnteriorDestino", ID, IDDestinatario);
        }
        #endregion

        #region GetIDAnteriorOrigem
        public object GetIDAnteriorOrigem(long ID, long IDRemetente)
        {
            return GetFromSP("propGetIDAnteriorOrigem", ID, IDRemetente);
        }
        #endregion

        #region GetIDProximaDestino
        public object GetIDProximaDestino(long ID, long IDDestinatario)
        {
            return GetFromSP("propGetIDProximaDestino", ID, IDDestinatario);
        }
        #endregion

        #region GetIDProximaOrigem
        public object GetIDProximaOrigem(long ID, long IDRemetente)
        {
            return GetFromSP("propGetIDProximaOrigem", ID, IDRemetente);
        }
        #endregion

        #region GetIPCardBloqueado15
        /// <summary>
        /// Takes a CardNumber string. GetIPCardBloqueado60 below takes an IP string instead, so
        /// despite the similar names their single arguments differ in meaning.
        /// </summary>
        public object GetIPCardBloqueado15(string CardNumber)
        {
            return GetFromSP("propGetIPCardBloqueado15", CardNumber);
        }
        #endregion

        #region GetIPCardBloqueado60
        public object GetIPCardBloqueado60(string IP)
        {
            return GetFromSP("propGetIPCardBloqueado60", IP);
        }
        #endregion

        #region GetIPDestinoRefeitorio
        public object GetIPDestinoRefeitorio(long refid)
        {
            return GetFromSP("propGetIPDestinoRefeitorio", refid);
        }
        #endregion

        #region GetLastBioActualizarUPD
        public object GetLastBioActualizarUPD()
        {
            return GetFromSP("propGetLastBioActualizarUPD");
        }
        #endregion

        #region GetLastDataUser
        /// <summary>
        /// GetLastDataUser sends Local then utilizador, and GetLastDataUserSala sends Sala then
        /// utilizador. Both use the same positional layout.
        /// </summary>
        public object GetLastDataUser(long Local, long utilizador)
        {
            return GetFromSP("propGetLastDataUser", Local, utilizador);
        }
        #endregion

        #region GetLastDataUserSala
        public object GetLastDataUserSala(long Sala, long utilizador)
        {
            return GetFromSP("propGetLastDataUserSala", Sala, utilizador);
        }
        #endregion

        #region GetLastMovimento
        /// <summary>
        /// Sends Local then cartao. GetLastMovimentoZona uses the same pair shape with a zone id,
        /// GetLastMovimentoSala takes a user id instead of a card, and GetLastMovimentoUser adds a
        /// date as a third value.
        /// </summary>
        public object GetLastMovimento(Int64 Local, Int64 cartao)
        {
            return GetFromSP("propGetLastMovimento", Local, cartao);
        }
        #endregion

        #region GetLastMovimentoAssiduidadeUser
        /// <summary>
        /// Sends utilizador, data and ultimaDataTurno in that order. The two DateTimes are not
        /// compared with each other here.
        /// </summary>
        public object GetLastMovimentoAssiduidadeUser(Int64 utilizador, DateTime data, DateTime ultimaDataTurno)
        {
            return GetFromSP("propGetLastMovimentoAssiduidadeUser", utilizador, data, ultimaDataTurno);
        }
        #endregion

        #region GetLastMovimentoSala
        public object GetLastMovimentoSala(Int64 Sala, Int64 userid)
        {
            return GetFromSP("propGetLastMovimentoSala", Sala, userid);
        }
        #endregion

        #region GetLastMovimentoUser
        public object GetLastMovimentoUser(long Local, long utilizador, DateTime data)
        {
            return GetFromSP("propGetLastMovimentoUser", Local, utilizador, data);
        }
        #endregion

        #region GetLastMovimentoZona
        public object GetLastMovimentoZona(Int64 Zona, Int64 cartao)
        {
            return GetFromSP("propGetLastMovimentoZona", Zona, cartao);
        }
        #endregion

        #region GetLastParagemByUtilizadorBus
        public object GetLastParagemByUtilizadorBus(long UtilizadorID, long BusID)
        {
            return GetFromSP("propGetLastParagemByUtilizadorBus", UtilizadorID, BusID);
        }
        #endregion

        #region GetLastPartnersLog
        /// <summary>
        /// Sends one int tipo with no range check.
        /// </summary>
        public object GetLastPartnersLog(int tipo)
        {
            return GetFromSP("propGetLastPartnersLog", tipo);
        }
        #endregion

        #region GetLastUtilizadorAcessoID
        public object GetLastUtilizadorAcessoID()
        {
            return GetFromSP("propGetLastUtilizadorAcessoID");
        }
        #endregion

        #region GetMarcacoesPorPeriodoData
        public object GetMarcacoesPorPeriodoData(Int64 periodo, DateTime data)
        {
            return GetFromSP("propGetMarcacoesPorPeriodoData", periodo, data);
        }
        #endregion

        #region GetMaxCodigoByPrefix
        /// <summary>
        /// The prefix string is passed on unchanged. An empty or null prefix is not rejected here.
        /// </summary>
        public object GetMaxCodigoByPrefix(string prefix)
        {
            return GetFromSP("propGetMaxCodigoByPrefix", prefix);
        }
        #endregion

        #region GetMaxCodigoCliente
        public object GetMaxCodigoCliente()
        {
            return GetFromSP("propGetMaxCodigoCliente");
        }
        #endregion

        #region GetMaxHoraTrabalho
        public object GetMaxHoraTrabalho(Int64 userid)
        {
            return GetFromSP("propGetMaxHoraTrabalho", userid);
        }
        #endregion

        #region GetMaxHoraUtilizador
        /// <summary>
        /// Here the date comes before the user id (Data, UserID), which is the reverse of
        /// GetLastMovimentoUser.
        /// </summary>
        public object GetMaxHoraUtilizador(DateTime Data, long UserID)
        {
            return GetFromSP("propGetMaxHoraUtilizador", Data, UserID);
        }
        #endregion

        #region GetMaxProcessoByHeader
        public object GetMaxProcessoByHeader(string header)
        {
            return GetFromSP("propGetMaxProcessoByHeader", header);
        }
        #endregion

        #region GetNextNumeroAtendimento
        /// <summary>
        /// Sends data, periodoid and refeitorioid. Nothing is reserved or held here, so each call
        /// asks the database again for the next number.
        /// </summary>
        public object GetNextNumeroAtendimento(DateTime data, long periodoid, long refeitorioid)
        {
            return GetFromSP("propGetNextNumeroAtendimento", data, periodoid, refeitorioid);
        }
        #endregion

        #region GetNextNumeroFechoCaixa
        public object GetNextNumeroFechoCaixa(long planoid)
        {
            return GetFromSP("propGetNextNumeroFechoCaixa", planoid);
        }
        #endregion

        #region GetNextNumeroFechoCaixaByPostoTipo
        /// <summary>
        /// Sends postoID then fechoTipo. GetNextNumeroFechoCaixa above takes only a planoid.
        /// </summary>
        public object GetNextNumeroFechoCaixaByPostoTipo(long postoID, int fechoTipo)
        {
            return GetFromSP("propGetNextNumeroFechoCaixaByPostoTipo", postoID, fechoTipo);
        }
        #endregion

        #region GetNextNumSerie
        public object GetNextNumSerie(long SerieID)
        {
            return GetFromSP("propGetNextNumSerie", SerieID);
        }
        #endregion

        #region GetNumeroSchedule
        /// <summary>
        /// Sends TerminalID, start and count. Negative or zero values for start and count are not
        /// rejected here.
        /// </summary>
        public object GetNumeroSchedule(long TerminalID, int start, int count)
        {
            return GetFromSP("propGetNumeroSchedule", TerminalID, start, count);
        }
        #endregion

        #region GetNumHorasTrabalhoDia
        public object GetNumHorasTrabalhoDia(Int64 userid)
        {
            return GetFromSP("propGetNumHorasTrabalhoDia", userid);
        }
        #endregion

        #region GetPIInscricaoEstado
        public object GetPIInscricaoEstado(long InscricaoID)
        {
            return GetFromSP("propGetPIInscricaoEstado", InscricaoID);
        }
        #endregion

        #region GetPINumeroByAnoLectivo
        /// <summary>
        /// Sends AnoLEctivo, numero and utilizadorid. NewPINumeroByAnoLectivo further down takes
        /// only the year id.
        /// </summary>
        public object GetPINumeroByAnoLectivo(long AnoLEctivo, int numero, long utilizadorid)
        {
            return GetFromSP("propGetPINumeroByAnoLectivo", AnoLEctivo, numero, utilizadorid);
        }
        #endregion

        #region GetPontosDesconto
        public object GetPontosDesconto(long ID)
        {
            return GetFromSP("propGetPontosDesconto", ID);
        }
        #endregion

        #region GetPontosOferta
        public object GetPontosOferta(long ID)
        {
            return GetFromSP("propGetPontosOferta", ID);
        }
        #endregion

        #region GetPontosToExpire
        /// <summary>
        /// Unlike most calls here, the dates datai and dataf come before the id, with userid sent
        /// last.
        /// </summary>
        public object GetPontosToExpire(DateTime datai, DateTime dataf, long userid)
        {
            return GetFromSP("propGetPontosToExpire", datai, dataf, userid);
        }
        #endregion

        #region GetPontoUtilizadorIsAssiduidade
        public object GetPontoUtilizadorIsAssiduidade(long pontoid, long userid)
        {
            return GetFromSP("propGetPontoUtilizadorIsAssiduidade", pontoid, userid);
        }
        #endregion

        #region GetRegraProdutoUser
        public object GetRegraProdutoUser(Int64 Produto, Int64 utilizador)
        {
            return GetFromSP("propGetRegraProdutoUser", Produto, utilizador);
        }
        #endregion

        #region GetSaldoArtigoApoio
        /// <summary>
        /// Six values are sent in declared order: userid, tipo, artigoapoioid, produtoid,
        /// anolectivo, refFamilia. Only tipo is an int, and all the rest are longs.
        /// </summary>
        public object GetSaldoArtigoApoio(long userid, int tipo, long artigoapoioid, long produtoid, long anolectivo, long refFamilia)
        {
            return GetFromSP("propGetSaldoArtigoApoio", userid, tipo, artigoapoioid, produtoid, anolectivo, refFamilia);
        }
        #endregion

        #region GetSaldoPontos
        public object GetSaldoPontos(long ID)
        {
            return GetFromSP("propGetSaldoPontos", ID);
        }
        #endregion

        #region GetSaldoSenhaRefeicao
        public object GetSaldoSenhaRefeicao(long refeicaoMarcacaoID)
        {
            return GetFromSP("propGetSaldoSenhaRefeicao", refeicaoMarcacaoID);
        }
        #endregion

        #region GetSaldoSuplemento
        /// <summary>
        /// GetSaldoSuplemento sends contaid, tipo, suspensaoid and anolectivo. GetSaldoSuplemento2
        /// replaces tipo and suspensaoid with a date and a user id, and keeps anolectivo last.
        /// </summary>
        public object GetSaldoSuplemento(long contaid, int tipo, long suspensaoid, long anolectivo)
        {
            return GetFromSP("propGetSaldoSuplemento", contaid, tipo, suspensaoid, anolectivo);
        }
        #endregion

        #region GetSaldoSuplemento2
        public object GetSaldoSuplemento2(long contaid, DateTime data, long userid, long anolectivo)
        {
            return GetFromSP("propGetSaldoSuplemento2", contaid, data, userid, anolectivo);
        }
        #endregion

        #region GetSenhaCodigoBarras
        public object GetSenhaCodigoBarras()
        {
            return GetFromSP("propGetSenhaCodigoBarras");
        }
        #endregion

        #region GetSenhasFromDoc
        public object GetSenhasFromDoc(long docid)
        {
            return GetFromSP("propGetSenhasFromDoc", docid);
        }
        #endregion

        #region GetSerriesComErro
        public object GetSerriesComErro()
        {
            return GetFromSP("propGetSerriesComErro");
        }
        #endregion

        #region GetStatusBioTerminal
        /// <summary>
        /// Sends a single terminal id.
        /// </summary>
        public object GetStatusBioTerminal(long TerminalID)
        {
            return GetFromSP("propGetStatusBioTerminal", TerminalID);
        }

        #endregion

        #region GrupoHaveChanges
        public object GrupoHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propGrupoHaveChanges", LastTime);
        }
        #endregion

        #region GruposHaveChanges
        public object GruposHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propGruposHaveChanges", LastTime);
        }
        #endregion

        #region Horario_DeleteAll
        /// <summary>
        /// Takes no arguments and sends only the name.
        /// </summary>
        public object Horario_DeleteAll()
        {
            return GetFromSP("propHorario_DeleteAll");
        }
        #endregion

        #region Horario_DeleteByExternalids
        /// <summary>
        /// Despite the plural in the name string, it takes one string externalid, which is
        /// forwarded unchanged.
        /// </summary>
        public object Horario_DeleteByExternalids(string externalid)
        {
            return GetFromSP("propHorario_DeleteByExternalids", externalid);
        }
        #endregion

        #region Horario_DeleteByTurma
        public object Horario_DeleteByTurma(Int64 turmaID)
        {
            return GetFromSP("propHorario_DeleteByTurma", turmaID);
        }
        #endregion

        #region Imagem_DeleteUnused
        public object Imagem_DeleteUnused()
        {
            return GetFromSP("propImagem_DeleteUnused");
        }
        #endregion

        #region ImportacaoProdesisGetData
        public object ImportacaoProdesisGetData()
        {
            return GetFromSP("propImportacaoProdesisGetData");
        }
        #endregion

        #region ImportacaoProdesisSetData
        /// <summary>
        /// Takes a single DateTime named c, which is sent as given.
        /// </summary>
        public object ImportacaoProdesisSetData(DateTime c)
        {
            return GetFromSP("propImportacaoProdesisSetData", c);
        }
        #endregion

        #region InserirProveitos
        /// <summary>
        /// The int Ano goes first, before the long ContaID.
        /// </summary>
        public object InserirProveitos(int Ano, long ContaID)
        {
            return GetFromSP("propInserirProveitos", Ano, ContaID);
        }
        #endregion

        #region IntegraStockDevolucao
        public object IntegraStockDevolucao(long DocumentoID)
        {
            return GetFromSP("propIntegraStockDevolucao", DocumentoID);
        }
        #endregion

        #region IsInHorarioSalaAluno
        /// <summary>
        /// Sends six values: userid, data, salaid, tolerancia, horarioturma and anolectivo.
        /// IsInHorarioSalaProfessor below takes the same values without the bool horarioturma.
        /// </summary>
        public object IsInHorarioSalaAluno(long userid, DateTime data, long salaid, int tolerancia, bool horarioturma, long anolectivo)
        {
            return GetFromSP("propIsInHorarioSalaAluno", userid, data, salaid, tolerancia, horarioturma, anolectivo);
        }
        #endregion

        #region IsInHorarioSalaProfessor
        public object IsInHorarioSalaProfessor(long userid, DateTime data, long salaid, int tolerancia, long anolectivo)
        {
            return GetFromSP("propIsInHorarioSalaProfessor", userid, data, salaid, tolerancia, anolectivo);
        }
        #endregion

        #region IsProfessorNaSala
        /// <summary>
        /// Takes no user id at all, only data, salaid, tolerancia and anolectivo.
        /// </summary>
        public object IsProfessorNaSala(DateTime data, long salaid, int tolerancia, long anolectivo)
        {
            return GetFromSP("propIsProfessorNaSala", data, salaid, tolerancia, anolectivo);
        }
        #endregion

        #region LastEmailAlertaByTipo
        public object LastEmailAlertaByTipo(int tipo)
        {
            return GetFromSP("propLastEmailAlertaByTipo", tipo);
        }
        #endregion

        #region LavandariaOcupacao
        public object LavandariaOcupacao(long maquina)
        {
            return GetFromSP("propLavandariaOcupacao", maquina);
        }
        #endregion

        #region ListagemZ_Delete
        public object ListagemZ_Delete(long ID)
        {
            return GetFromSP("propListagemZ_Delete", ID);
        }
        #endregion

        #region LotacaoBus
        public object LotacaoBus(long BusID)
        {
            return GetFromSP("propLotacaoBus", BusID);
        }
        #endregion

        #region LotacaoBusByUtilizadorBus
        /// <summary>
        /// Adds UtilizadorID in front of BusID. LotacaoBus above takes only BusID.
        /// </summary>
        public object LotacaoBusByUtilizadorBus(long UtilizadorID, long BusID)
        {
            return GetFromSP("propLotacaoBusByUtilizadorBus", UtilizadorID, BusID);
        }
        #endregion

        #region MesFechado
        /// <summary>
        /// Sends one DateTime, which is not trimmed to a month here.
        /// </summary>
        public object MesFechado(DateTime data)
        {
            return GetFromSP("propMesFechado", data);
        }
        #endregion

        #region MultasRefeicoesByPostoData
        public object MultasRefeicoesByPostoData(long PostoID, DateTime data)
        {
            return GetFromSP("propMultasRefeicoesByPostoData", PostoID, data);
        }
        #endregion

        #region NewPINumeroByAnoLectivo
        public object NewPINumeroByAnoLectivo(long AnoLEctivo)
        {
            return GetFromSP("propNewPINumeroByAnoLectivo", AnoLEctivo);
        }
        #endregion

        #region NextOcorrencia
        public object NextOcorrencia(long anolecivo)
        {
            return GetFromSP("propNextOcorrencia", anolecivo);
        }
        #endregion

        #region NextPIProcessamento
        public object NextPIProcessamento(long anolecivo)
        {
            return GetFromSP("propNextPIProcessamento", anolecivo);
        }
        #endregion

        #region OperadorAlertaRefeicoesNaoConsumidas
        public object OperadorAlertaRefeicoesNaoConsumidas(long anoLetivoID, long EscalaoID, int quantidade)
        {
            return GetFromSP("propOperadorAlertaRefeicoesNaoConsumidas", anoLetivoID, EscalaoID, quantidade);
        }
        #endregion

        #region PaginaHaveUpdates
        public object PaginaHaveUpdates(long PaginaID, DateTime LastRead)
        {
            return GetFromSP("propPaginaHaveUpdates", PaginaID, LastRead);
        }
        #endregion

        #region PINumer_Insert
        /// <summary>
        /// The deleted flag is an int, not a bool. It goes first, followed by numero, PC,
        /// refAnoLEctivo and USR.
        /// </summary>
        public object PINumer_Insert(int deleted, int numero, long PC, long refAnoLEctivo, long USR)
        {
            return GetFromSP("propPINumer_Insert", deleted, numero, PC, refAnoLEctivo, USR);
        }
        #endregion

        #region Plano_AlteraMovimentos
        /// <summary>
        /// Sends PlanoOrigem, PlanoDestino and Data. Swapping the two plan ids at a call site still
        /// compiles.
        /// </summary>
        public object Plano_AlteraMovimentos(long PlanoOrigem, long PlanoDestino, DateTime Data)
        {
            return GetFromSP("propPlano_AlteraMovimentos", PlanoOrigem, PlanoDestino, Data);
        }
        #endregion

        #region Plano_ConsumoDia
        public object Plano_ConsumoDia(long PlanoID, DateTime Data)
        {
            return GetFromSP("propPlano_ConsumoDia", PlanoID, Data);
        }
        #endregion

        #region Plano_CreditosAnterioresByAnoMes
        /// <summary>
        /// The four Plano ByAnoMes calls take PlanoID, Ano and Mes. Neither Ano nor Mes is
        /// range-checked here, so a Mes of 0 or 13 reaches the call unchanged.
        /// </summary>
        public object Plano_CreditosAnterioresByAnoMes(long PlanoID, int Ano, int Mes)
        {
            return GetFromSP("propPlano_CreditosAnterioresByAnoMes", PlanoID, Ano, Mes);
        }
        #endregion

        #region Plano_CreditosByAnoMes
        public object Plano_CreditosByAnoMes(long PlanoID, int Ano, int Mes)
        {
            return GetFromSP("propPlano_CreditosByAnoMes", PlanoID, Ano, Mes);
        }
        #endregion

        #region Plano_DebitosAnterioresByAnoMes
        public object Plano_DebitosAnterioresByAnoMes(long PlanoID, int Ano, int Mes)
        {
            return GetFromSP("propPlano_DebitosAnterioresByAnoMes", PlanoID, Ano, Mes);
        }
        #endregion

        #region Plano_DebitosByAnoMes
        public object Plano_DebitosByAnoMes(long PlanoID, int Ano, int Mes)
        {
            return GetFromSP("propPlano_DebitosByAnoMes", PlanoID, Ano, Mes);
        }
        #endregion

        #region Plano_InsertWithID
        /// <summary>
        /// Sends thirteen values in exactly the declared order, from PlanoID through Valor.
        /// Reordering or adding parameters changes which value lands in each position of the call.
        /// </summary>
        public object Plano_InsertWithID(long PlanoID, DateTime Data, string Descricao, bool Igonar, bool IsSaldoInicial, int Mes, long PC, long refDocumento, long refFechoCaixa, long refPlano, DateTime UPD, long USR, decimal Valor)
        {
            return GetFromSP("propPlano_InsertWithID", PlanoID, Data, Descricao, Igonar, IsSaldoInicial, Mes, PC, refDocumento, refFechoCaixa, refPlano, UPD, USR, Valor);
        }
        #endregion

        #region Plano_Saldo
        public object Plano_Saldo(long ID)
        {
            return GetFromSP("propPlano_Saldo", ID);
        }
        #endregion

        #region Plano_SaldoAnterior
        public object Plano_SaldoAnterior(long PlanoID, DateTime Data)
        {
            return GetFromSP("propPlano_SaldoAnterior", PlanoID, Data);
        }
        #endregion

        #region Plano_SaldoAnteriorConta
        /// <summary>
        /// Adds ContaID before PlanoID and Data. Plano_SaldoAnterior above takes only PlanoID and
        /// Data.
        /// </summary>
        public object Plano_SaldoAnteriorConta(long ContaID, long PlanoID, DateTime Data)
        {
            return GetFromSP("propPlano_SaldoAnteriorConta", ContaID, PlanoID, Data);
        }
        #endregion

        #region Plano_SaldoCaixaAberto
        public object Plano_SaldoCaixaAberto(long ID)
        {
            return GetFromSP("propPlano_SaldoCaixaAberto", ID);
        }
        #endregion

        #region Plano_SaldoCaixaFechado
        public object Plano_SaldoCaixaFechado(long ID)
        {
            return GetFromSP("propPlano_SaldoCaixaFechado", ID);
        }
        #endregion

        #region PlanoByCodigo
        public object PlanoByCodigo(string Codigo)
        {
            return GetFromSP("propPlanoByCodigo", Codigo);
        }
        #endregion

        #region PlanoCodigoByCodigo
        public object PlanoCodigoByCodigo(string Codigo)
        {
            return GetFromSP("propPlanoCodigoByCodigo", Codigo);
        }
        #endregion

        #region PlanoLocal_Saldo
        public object PlanoLocal_Saldo(long ID)
        {
            return GetFromSP("propPlanoLocal_Saldo", ID);
        }
        #endregion

        #region PlanoProfile_ProdutoExists
        public object PlanoProfile_ProdutoExists(Int64 ID)
        {
            return GetFromSP("propPlanoProfile_ProdutoExists", ID);
        }
        #endregion

        #region Posto_CodigoExists
        /// <summary>
        /// Sends the int Codigo before the long PostoID.
        /// </summary>
        public object Posto_CodigoExists(int Codigo, long PostoID)
        {
            return GetFromSP("propPosto_CodigoExists", Codigo, PostoID);
        }

        #endregion

        #region PostoCheckAplicacao
        /// <summary>
        /// Sends the string nomemaquina, then entidadeid and tipo. A null machine name is not
        /// rejected here.
        /// </summary>
        public object PostoCheckAplicacao(string nomemaquina, long entidadeid, int tipo)
        {
            return GetFromSP("propPostoCheckAplicacao", nomemaquina, entidadeid, tipo);
        }
        #endregion

        #region PostoDocumentosCount
        public object PostoDocumentosCount(long ID)
        {
            return GetFromSP("propPostoDocumentosCount", ID);
        }
        #endregion

        #region PostoMovimentosCount
        public object PostoMovimentosCount(long ID)
        {
            return GetFromSP("propPostoMovimentosCount", ID);
        }
        #endregion

        #region PrimeiroEnderecoPorPontoAcesso
        public object PrimeiroEnderecoPorPontoAcesso(long pontoAcesso)
        {
            return GetFromSP("propPrimeiroEnderecoPorPontoAcesso", pontoAcesso);
        }
        #endregion

        #region PrimeiroEnderecoPorRefeitorio
        public object PrimeiroEnderecoPorRefeitorio(long refeitorio)
        {
            return GetFromSP("propPrimeiroEnderecoPorRefeitorio", refeitorio);
        }
        #endregion

        #region ProcessamentoDocumento_NumeroFacturados
        public object ProcessamentoDocumento_NumeroFacturados(long ID)
        {
            return GetFromSP("propProcessamentoDocumento_NumeroFacturados", ID);
        }
        #endregion

        #region ProcessaOfuscamentoCliente
        /// <summary>
        /// ProcessaOfuscamentoCliente, ProcessaOfuscamentoPI and ProcessaOfuscamentoUtilizadores
        /// take a number of months, while ProcessaOfuscamentoDocumentos takes a number of years.
        /// None of them range-checks its value here.
        /// </summary>
        public object ProcessaOfuscamentoCliente(int meses)
        {
            return GetFromSP("propProcessaOfuscamentoCliente", meses);
        }
        #endregion

        #region ProcessaOfuscamentoDocumentos
        public object ProcessaOfuscamentoDocumentos(int anos)
        {
            return GetFromSP("propProcessaOfuscamentoDocumentos", anos);
        }
        #endregion

        #region ProcessaOfuscamentoPI
        public object ProcessaOfuscamentoPI(int meses)
        {
            return GetFromSP("propProcessaOfuscamentoPI", meses);
        }
        #endregion

        #region ProcessaOfuscamentoUtilizadores
        public object ProcessaOfuscamentoUtilizadores(int meses)
        {
            return GetFromSP("propProcessaOfuscamentoUtilizadores", meses);
        }
        #endregion

        #region Produto_GetPrecoMedio
        public object Produto_GetPrecoMedio(Int64 ID)
        {
            return GetFromSP("propProduto_GetPrecoMedio", ID);
        }
        #endregion

        #region Produto_Stock 
        /// <summary>
        /// Produto_Stock sends ID, ArmazemID, data, but Produto_StockADataArmazem sends ID, data,
        /// armazem. The warehouse sits in a different position in the two calls.
        /// </summary>
        public object Produto_Stock(long ID, long ArmazemID, DateTime data)
        {
            return GetFromSP("propProduto_Stock", ID, ArmazemID, data);
        }
        #endregion

        #region Produto_StockAData
        public object Produto_StockAData(long ID, DateTime data)
        {
            return GetFromSP("propProduto_StockAData", ID, data);
        }
        #endregion

        #region Produto_StockADataArmazem
        public object Produto_StockADataArmazem(long ID, DateTime data, long armazem)
        {
            return GetFromSP("propProduto_StockADataArmazem", ID, data, armazem);
        }
        #endregion

        #region Produto_StockDay
        public object Produto_StockDay(long ID)
        {
            return GetFromSP("propProduto_StockDay", ID);
        }
        #endregion

        #region Produto_StockUpdate
        /// <summary>
        /// Takes only a date and no product id.
        /// </summary>
        public object Produto_StockUpdate(DateTime data)
        {
            return GetFromSP("propProduto_StockUpdate", data);
        }
        #endregion

        #region Produto_TemMovimentos
        public object Produto_TemMovimentos(Int64 ID)
        {
            return GetFromSP("propProduto_TemMovimentos", ID);
        }
        #endregion

        #region ProdutoLastPercoUnitario
        public object ProdutoLastPercoUnitario(long ProdutoID)
        {
            return GetFromSP("propProdutoLastPercoUnitario", ProdutoID);
        }
        #endregion

        #region ProdutoLastPercoUnitarioByFornecedor
        /// <summary>
        /// Adds terceiroid after ProdutoID. The call above takes ProdutoID alone.
        /// </summary>
        public object ProdutoLastPercoUnitarioByFornecedor(long ProdutoID, long terceiroid)
        {
            return GetFromSP("propProdutoLastPercoUnitarioByFornecedor", ProdutoID, terceiroid);
        }
        #endregion

        #region ProdutosHaveChanges
        public object ProdutosHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propProdutosHaveChanges", LastTime);
        }
        #endregion

        #region RecalculaPrecoMedio
        /// <summary>
        /// RecalculaPrecoMedio and RecalculaPrecoMedioAuto take the same product id and date and
        /// differ only in the name string.
        /// </summary>
        public object RecalculaPrecoMedio(Int64 ProdutoID, DateTime Data)
        {
            return GetFromSP("propRecalculaPrecoMedio", ProdutoID, Data);
        }
        #endregion

        #region RecalculaPrecoMedioAuto
        public object RecalculaPrecoMedioAuto(Int64 ProdutoID, DateTime Data1)
        {
            return GetFromSP("propRecalculaPrecoMedioAuto", ProdutoID, Data1);
        }
        #endregion

        #region Refeicao_GetMultaStatus
        public object Refeicao_GetMultaStatus(long UserID, DateTime data)
        {
            return GetFromSP("propRefeicao_GetMultaStatus", UserID, data);
        }
        #endregion

        #region RefeicaoMarcacao_CountComMultaByPeriodoData
        /// <summary>
        /// The ComMulta and SemMulta counts both send ID, Data and refeitorioID in that order.
        /// </summary>
        public object RefeicaoMarcacao_CountComMultaByPeriodoData(long ID, DateTime Data, long refeitorioID)
        {
            return GetFromSP("propRefeicaoMarcacao_CountComMultaByPeriodoData", ID, Data, refeitorioID);
        }
        #endregion

        #region RefeicaoMarcacao_CountSemMultaByPeriodoData
        public object RefeicaoMarcacao_CountSemMultaByPeriodoData(long ID, DateTime Data, long refeitorioID)
        {
            return GetFromSP("propRefeicaoMarcacao_CountSemMultaByPeriodoData", ID, Data, refeitorioID);
        }
        #endregion

        #region RefeicaoMarcao_DeleteByDocumento
        public object RefeicaoMarcao_DeleteByDocumento(long ID)
        {
            return GetFromSP("propRefeicaoMarcao_DeleteByDocumento", ID);
        }
        #endregion

        #region RegimeHaveChanges
        public object RegimeHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propRegimeHaveChanges", LastTime);
        }
        #endregion

        #region ResetBioTransferStatus
        /// <summary>
        /// Both values are ints, transferido first and tempo second.
        /// </summary>
        public object ResetBioTransferStatus(int transferido, int tempo)
        {
            return GetFromSP("propResetBioTransferStatus", transferido, tempo);
        }
        #endregion

        #region Sala_PodeDesligar
        /// <summary>
        /// Sends Sala, tolerancia and anolectivo.
        /// </summary>
        public object Sala_PodeDesligar(long Sala, int tolerancia, long anolectivo)
        {
            return GetFromSP("propSala_PodeDesligar", Sala, tolerancia, anolectivo);
        }
        #endregion

        #region SaldosByTipoContaEstabelecimento
        public object SaldosByTipoContaEstabelecimento(int contaTipo, long estabelecimentoID, long anoLectivoID)
        {
            return GetFromSP("propSaldosByTipoContaEstabelecimento", contaTipo, estabelecimentoID, anoLectivoID);
        }
        #endregion

        #region SaldosCaixaByEstabelecimento
        public object SaldosCaixaByEstabelecimento(long estabelecimentoID)
        {
            return GetFromSP("propSaldosCaixaByEstabelecimento", estabelecimentoID);
        }
        #endregion

        #region SaldoSIGA
        public object SaldoSIGA(long UtilizadorID)
        {
            return GetFromSP("propSaldoSIGA", UtilizadorID);
        }
        #endregion

        #region ScheduleUserUpdate
        public object ScheduleUserUpdate(long terminalid)
        {
            return GetFromSP("propScheduleUserUpdate", terminalid);
        }
        #endregion

        #region SetBioTransfer
        public object SetBioTransfer(long transferid)
        {
            return GetFromSP("propSetBioTransfer", transferid);
        }
        #endregion

        #region SetLogBiometria
        public object SetLogBiometria()
        {
            return GetFromSP("propSetLogBiometria");
        }
        #endregion

        #region SetPlanosPrincipal
        /// <summary>
        /// Sends seven values: userid, descricao, data, valor, PC, USR and nomeentidade. The
        /// decimal valor keeps its precision because it is passed with no conversion.
        /// </summary>
        public object SetPlanosPrincipal(long userid, string descricao, DateTime data, decimal valor, long PC, long USR, string nomeentidade)
        {
            return GetFromSP("propSetPlanosPrincipal", userid, descricao, data, valor, PC, USR, nomeentidade);
        }
        #endregion

        #region SetRegistoValidoAnterior
        /// <summary>
        /// Sends userid, data, localid and postoid.
        /// </summary>
        public object SetRegistoValidoAnterior(long userid, DateTime data, long localid, long postoid)
        {
            return GetFromSP("propSetRegistoValidoAnterior", userid, data, localid, postoid);
        }
        #endregion

        #region SetSaldoDestribuido
        /// <summary>
        /// Sends contaid then the decimal valor. A zero or negative value is not rejected here.
        /// </summary>
        public object SetSaldoDestribuido(long contaid, decimal valor)
        {
            return GetFromSP("propSetSaldoDestribuido", contaid, valor);
        }
        #endregion

        #region SIGAMovimentosNaoSincronizadosMes
        /// <summary>
        /// The four SIGAMovimentos calls each take one DateTime, dia, and differ only in the name
        /// string.
        /// </summary>
        public object SIGAMovimentosNaoSincronizadosMes(DateTime dia)
        {
            return GetFromSP("propSIGAMovimentosNaoSincronizadosMes", dia);
        }
        #endregion

        #region SIGAMovimentosSincronizadosMes
        public object SIGAMovimentosSincronizadosMes(DateTime dia)
        {
            return GetFromSP("propSIGAMovimentosSincronizadosMes", dia);
        }
        #endregion

        #region SIGAMovimentosSincronizadosMesTotal
        public object SIGAMovimentosSincronizadosMesTotal(DateTime dia)
        {
            return GetFromSP("propSIGAMovimentosSincronizadosMesTotal", dia);
        }
        #endregion

        #region SIGAMovimentosSincronizadosMesValor
        public object SIGAMovimentosSincronizadosMesValor(DateTime dia)
        {
            return GetFromSP("propSIGAMovimentosSincronizadosMesValor", dia);
        }
        #endregion

        #region SyncBUSOperador
        /// <summary>
        /// SyncBUSOperador, SyncBUSParagem and SyncBUSUtilizador take no arguments.
        /// </summary>
        public object SyncBUSOperador()
        {
            return GetFromSP("propSyncBUSOperador");
        }
        #endregion

        #region SyncBUSParagem
        public object SyncBUSParagem()
        {
            return GetFromSP("propSyncBUSParagem");
        }
        #endregion

        #region SyncBUSUtilizador
        public object SyncBUSUtilizador()
        {
            return GetFromSP("propSyncBUSUtilizador");
        }
        #endregion

        #region SyncTable
        /// <summary>
        /// All four values are strings, and LastSync is a string rather than a DateTime. Its format
        /// is whatever the caller builds, and nothing here parses or checks it.
        /// </summary>
        public object SyncTable(String DB, String table, String CampoID, String LastSync)
        {
            return GetFromSP("propSyncTable", DB, table, CampoID, LastSync);
        }
        #endregion

        #region Takeaway_ExisteEncomenda
        /// <summary>
        /// Sends UtilizadorID, PeriodoID and Data.
        /// </summary>
        public object Takeaway_ExisteEncomenda(Int64 UtilizadorID, Int64 PeriodoID, DateTime Data)
        {
            return GetFromSP("propTakeaway_ExisteEncomenda", UtilizadorID, PeriodoID, Data);
        }
        #endregion

        #region Terceiro_SaldoReferencias
        public object Terceiro_SaldoReferencias()
        {
            return GetFromSP("propTerceiro_SaldoReferencias");
        }
        #endregion

        #region Terceiro_TemMovimentos
        public object Terceiro_TemMovimentos(Int64 ID)
        {
            return GetFromSP("propTerceiro_TemMovimentos", ID);
        }
        #endregion

        #region TurmaHaveChanges
        public object TurmaHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propTurmaHaveChanges", LastTime);
        }
        #endregion

        #region TurmaUtilizadorHaveChanges
        public object TurmaUtilizadorHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propTurmaUtilizadorHaveChanges", LastTime);
        }
        #endregion

        #region UpdateBioTransferStatus
        /// <summary>
        /// Sends refTerminal, refUtilizador and the int transferido.
        /// </summary>
        public object UpdateBioTransferStatus(long refTerminal, long refUtilizador, int transferido)
        {
            return GetFromSP("propUpdateBioTransferStatus", refTerminal, refUtilizador, transferido);
        }
        #endregion

        #region UpdateEstadoRequisicao
        /// <summary>
        /// DestinoID goes before OrigemID, followed by PC and USR.
        /// </summary>
        public object UpdateEstadoRequisicao(long DestinoID, long OrigemID, long PC, long USR)
        {
            return GetFromSP("propUpdateEstadoRequisicao", DestinoID, OrigemID, PC, USR);
        }
        #endregion

        #region UtilizadorAcessoCountIn
        public object UtilizadorAcessoCountIn()
        {
            return GetFromSP("propUtilizadorAcessoCountIn");
        }
        #endregion

        #region UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod
        /// <summary>
        /// This call and its variant ending in 2 take the same four values (UtID, ProdID, Inicio,
        /// Fim) and differ only in the name string.
        /// </summary>
        public object UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod(Int64 UtID, Int64 ProdID, DateTime Inicio, DateTime Fim)
        {
            return GetFromSP("propUtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod", UtID, ProdID, Inicio, Fim);
        }
        #endregion

        #region UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod2
        public object UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod2(Int64 UtID, Int64 ProdID, DateTime Inicio, DateTime Fim)
        {
            return GetFromSP("propUtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod2", UtID, ProdID, Inicio, Fim);
        }
        #endregion

        #region UtilizadorCodigoExists
        /// <summary>
        /// Sends the Int64 UtilizadorID before the string Codigo.
        /// </summary>
        public object UtilizadorCodigoExists(Int64 UtilizadorID, string Codigo)
        {
            return GetFromSP("propUtilizadorCodigoExists", UtilizadorID, Codigo);
        }
        #endregion

        #region UtilizadoresAssociadosSIGA
        public object UtilizadoresAssociadosSIGA()
        {
            return GetFromSP("propUtilizadoresAssociadosSIGA");
        }
        #endregion

        #region UtilizadoresCount
        public object UtilizadoresCount()
        {
            return GetFromSP("propUtilizadoresCount");
        }
        #endregion

        #region UtilizadoresHaveChanges
        public object UtilizadoresHaveChanges(DateTime LastTime)
        {
            return GetFromSP("propUtilizadoresHaveChanges", LastTime);
        }
        #endregion

        #region UtilizadorExternalExists
        /// <summary>
        /// Sends the Int64 UtilizadorID before the String ExternalID. String and string are the
        /// same type.
        /// </summary>
        public object UtilizadorExternalExists(Int64 UtilizadorID, String ExternalID)
        {
            return GetFromSP("propUtilizadorExternalExists", UtilizadorID, ExternalID);
        }
        #endregion

        #region UtilizadorMaxProcesso
        public object UtilizadorMaxProcesso()
        {
            return GetFromSP("propUtilizadorMaxProcesso");
        }
        #endregion

        #region UtilizadorMovimentosCount
        public object UtilizadorMovimentosCount(Int64 ID)
        {
            return GetFromSP("propUtilizadorMovimentosCount", ID);
        }
        #endregion

        #region UtilizadorPrimaveraSetDataEnvio
        /// <summary>
        /// Sends only the user id, with no date. The Temporaria variant below passes its date
        /// explicitly.
        /// </summary>
        public object UtilizadorPrimaveraSetDataEnvio(long UtilizadorID)
        {
            return GetFromSP("propUtilizadorPrimaveraSetDataEnvio", UtilizadorID);
        }
        #endregion

        #region UtilizadorPrimaveraSetUltimaDataEnvioTemporaria
        public object UtilizadorPrimaveraSetUltimaDataEnvioTemporaria(long UtilizadorID, DateTime data)
        {
            return GetFromSP("propUtilizadorPrimaveraSetUltimaDataEnvioTemporaria", UtilizadorID, data);
        }
        #endregion

        #region UtilizadorProcessoEstablecimentoExists
        /// <summary>
        /// Sends five values: UtilizadorID, EstablecimentoID, anoid, Processo and the Int32 tipo.
        /// </summary>
        public object UtilizadorProcessoEstablecimentoExists(Int64 UtilizadorID, Int64 EstablecimentoID, Int64 anoid, Int64 Processo, Int32 tipo)
        {
            return GetFromSP("propUtilizadorProcessoEstablecimentoExists", UtilizadorID, EstablecimentoID, anoid, Processo, tipo);
        }
        #endregion

        #region UtilizadorProcessoExists
        public object UtilizadorProcessoExists(Int64 UtilizadorID, Int64 Processo)
        {
            return GetFromSP("propUtilizadorProcessoExists", UtilizadorID, Processo);
        }
        #endregion

        #region UtilizadorProcessoTipoExists
        /// <summary>
        /// Same as UtilizadorProcessoExists, with tipo added as a third value.
        /// </summary>
        public object UtilizadorProcessoTipoExists(Int64 UtilizadorID, Int64 Processo, Int32 tipo)
        {
            return GetFromSP("propUtilizadorProcessoTipoExists", UtilizadorID, Processo, tipo);
        }
        #endregion

        #region UtilizadorTerminalAssiduidadeValido
        /// <summary>
        /// Sends AcessoPontoID before UtilizadorID, the same order as ExisteAcessoMaster.
        /// </summary>
        public object UtilizadorTerminalAssiduidadeValido(long AcessoPontoID, long UtilizadorID)
        {
            return GetFromSP("propUtilizadorTerminalAssiduidadeValido", AcessoPontoID, UtilizadorID);
        }
        #endregion

        #region ValorOffLine
        public object ValorOffLine(long ID)
        {
            return GetFromSP("propValorOffLine", ID);
        }
        #endregion

        #region VendasCartaoByEstabelecimento
        /// <summary>
        /// The card and cash sales calls each take one estabelecimentoID.
        /// </summary>
        public object VendasCartaoByEstabelecimento(long estabelecimentoID)
        {
            return GetFromSP("propVendasCartaoByEstabelecimento", estabelecimentoID);
        }
        #endregion

        #region VendasDinheiroByEstabelecimento
        public object VendasDinheiroByEstabelecimento(long estabelecimentoID)
        {
            return GetFromSP("propVendasDinheiroByEstabelecimento", estabelecimentoID);
        }
        #endregion

        #region VendasNormaisByPostoData
        /// <summary>
        /// The Normais, Refeicoes and Subsidiadas sales calls, like MultasRefeicoesByPostoData,
        /// send PostoID then data.
        /// </summary>
        public object VendasNormaisByPostoData(long PostoID, DateTime data)
        {
            return GetFromSP("propVendasNormaisByPostoData", PostoID, data);
        }
        #endregion

        #region VendasRefeicoesByPostoData
        public object VendasRefeicoesByPostoData(long PostoID, DateTime data)
        {
            return GetFromSP("propVendasRefeicoesByPostoData", PostoID, data);
        }
        #endregion

        #region VendasSubsidiadasByPostoData
        public object VendasSubsidiadasByPostoData(long PostoID, DateTime data)
        {
            return GetFromSP("propVendasSubsidiadasByPostoData", PostoID, data);
        }

        #endregion

        #region VerificaCaracteresDescricaoProduto
        /// <summary>
        /// Takes no arguments and sends only the name.
        /// </summary>
        public object VerificaCaracteresDescricaoProduto()
        {
            return GetFromSP("propVerificaCaracteresDescricaoProduto");
        }
        #endregion

        #region VerificaCodigoProdutoDuplicado
        public object VerificaCodigoProdutoDuplicado()
        {
            return GetFromSP("propVerificaCodigoProdutoDuplicado");
        }
        #endregion

    }
}
