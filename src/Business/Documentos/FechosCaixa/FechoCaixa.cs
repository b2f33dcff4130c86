/*
 * Models a cash-register closing row and runs the operations that create and remove such rows.
 * Related operator, plan, station, documents, current-account entries and cash counts load on
 * first access and are cached; setting a reference id drops the matching cached object. Executa,
 * inside a transaction it opens only when TransStart asks, inserts the closing and posts an
 * adjustment when the declared amount differs from the plan balance. It then stamps every open
 * current-account entry and its document with the closing, stores the cash count, and moves the
 * withdrawn amount to the configured closing account. Delete works only on the plan's latest
 * record, detaching what it stamped before marking it deleted.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Planos;
using System.Data;
using QuabeLor.Types;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixa : QuabeLor.Data.Sige3.tblFechoCaixa
    {
        /// <summary>
        /// Validation outcome kept in the public Error field; NoError compares it with none, and
        /// ErrorMsg turns each value into a resource message.
        /// </summary>
        public enum Errors
        {
            none,
            OperadorNull,
            PlanoNull,
            PostoNull,
            SemMovimentos,
            NaoEUltimo
        }

        /// <summary>
        /// Progress callback shared by every instance, because the event is static; Delete raises
        /// it through EventProgresso, while the static Executa raises it directly.
        /// </summary>
        public delegate void ProgressoFechoCaixa(string Fase, string Message, int Percentagem);
        public static event ProgressoFechoCaixa OnProgressoFechoCaixa;

        /// <summary>
        /// Raises the static progress event, doing nothing when no handler is attached.
        /// </summary>
        private void EventProgresso(string Fase, string Message, int Percentagem)
        {
            if (OnProgressoFechoCaixa != null)
                OnProgressoFechoCaixa(Fase, Message, Percentagem);
        }

        /// <summary>
        /// Cache fields, filled on first access; the operator, plan and station caches are cleared
        /// by the matching ref setters below.
        /// </summary>
        private  Operador _operador = null;
        private Plano _plano = null;
        private DocumentoList _documentos = null;
        private PlanoCCList _contaCorrente = null;
        public Errors Error;
        private FechoCaixaNumerarioList _Numerario = null;

        /// <summary>
        /// New records default to a plain closing with no cash count, zero references and the
        /// current time for both Data and UPD.
        /// </summary>
        public FechoCaixa(Sige3Database db) : base(db) 
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refOperador = 0;
            refPlano = 0;
            Data = MioTime.Now;
            Tipo = FechoCaixaTipos.FechoCaixa;
            SemContagem = true;
        }

        #region

        /// <summary>
        /// Hides the integer Tipo of the base row, casting in both directions so callers work with
        /// FechoCaixaTipos.
        /// </summary>
        public new FechoCaixaTipos Tipo
        {
            get
            {
                return (FechoCaixaTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        /// <summary>
        /// Raw integer view of the same stored column, for code that needs the number rather than
        /// the enum.
        /// </summary>
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        public string TipoAsStr
        {
            get
            {
                return EnumT.ToString(this.Tipo);
            }
        }

        public Operador Operador
        {
            get
            {
                return GetOperador();
            }
            set
            {
                SetOperador(value);
            }
        }

        /// <summary>
        /// Loads the operator by refOperador on first use; when Select fails the cache stays null,
        /// so each later get queries again.
        /// </summary>
        private Operador GetOperador()
        {
            if (_operador != null)
                return _operador;
            else
            {
                _operador = new Operador(Database);
                if (!_operador.Select(refOperador))
                    _operador = null;

                return _operador;
            }
        }

        /// <summary>
        /// Writes only the reference id; the refOperador override then clears the cache, so the
        /// next get reloads from the database instead of returning the object passed in.
        /// </summary>
        private void SetOperador(Operador value)
        {
            if (value == null)
                this.refOperador = 0;
            else
                this.refOperador = value.OperadorID;
        }

        /// <summary>
        /// Clearing the cache on every assignment keeps Operador consistent with the stored id.
        /// </summary>
        public override long refOperador
        {
            get
            {
                return base.refOperador;
            }
            set
            {
                base.refOperador = value;
                _operador = null;
            }
        }
        /// <summary>
        /// Recupera o Nome do Operador
        /// </summary>
        public string OperadorNome
        {
            get
            {
                return GetOperadorNome();
            }
        }

        public string PlanoNome
        {
          get
            {
              // Returns an empty name when the plan cannot be loaded; while the plan is not
              // cached, each access queries the database.
              if (Plano==null)
                return "";
              return  Plano.Nome;
            }
        }

        public string PostoNome
        {
            get
            {
                // Empty name when the station cannot be loaded.
                if (Posto == null)
                    return "";
                return Posto.Nome;
            }
        }
        /// <summary>
        /// Carrega e actualiza o nome do operador
        /// apenas caso esse tenha sido previamente selecionado e este ainda não tenha sido carregado
        /// </summary>
        /// <returns>Nome do Operador</returns>
        private string GetOperadorNome()
        {          
            // The first Operador access loads and caches the operator; the second reuses the cache
            // when the load succeeded.
            if (Operador == null)
                return "";
            return Operador.Nome;
        }

        public Plano Plano
        {
            get
            {
                return GetPlano();
            }
            set
            {
                SetPlano(value);
            }
        }
        /// <summary>
        /// Same lazy pattern as the operator: cached after a successful Select, retried while it
        /// fails.
        /// </summary>
        private Plano GetPlano()
        {
            if (_plano != null)
                return _plano;
            else
            {
                _plano = new Plano(Database);
                if (!_plano.Select(refPlano))
                    _plano = null;

                return _plano;
            }
        }
        /// <summary>
        /// Stores PlanoID, or 0 for null; the refPlano override resets the cached plan.
        /// </summary>
        private void SetPlano(Plano value)
        {
            if (value == null)
                this.refPlano = 0;
            else
                this.refPlano = value.PlanoID;
        }
        public override long refPlano
        {
            get
            {
                return base.refPlano;
            }
            set
            {
                // Resetting _plano makes the next Plano access reload the row matching the new id.
                base.refPlano = value;
                _plano = null;
            }
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                return GetPosto();
            }
            set
            {
                SetPosto(value);
            }
        }
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        /// <summary>
        /// Lazy load of the station by refPosto, retried while Select fails.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto GetPosto()
        {
            if (_posto != null)
                return _posto;
            else
            {
                _posto = new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Database);
                if (!_posto.Select(refPosto))
                    _posto = null;

                return _posto;
            }
        }
        private void SetPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto value)
        {
            if (value == null)
                this.refPosto = 0;
            else
                this.refPosto = value.PostoID;
        }
        /// <summary>
        /// Clearing _posto keeps the cached station in step with refPosto.
        /// </summary>
        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }
        /// <summary>
        /// Lista de Documentos Associados ao Fecho de Caixa
        /// </summary>
        public DocumentoList Documentos
        {
            get
            {
                return GetDocumentos();
            }
        }
        /// <summary>
        /// The list is loaded once and never reset, so it reflects the documents linked when it was
        /// first read.
        /// </summary>
        private DocumentoList GetDocumentos()
        {
            if (_documentos != null)
                return _documentos;
            else
            {
                _documentos = new DocumentoList(Database);
                _documentos.SelectByFechoCaixa(this);
                return _documentos;
            }
        }
        /// <summary>
        /// Lista de Contas Correntes dessa Conta
        /// </summary>
        public QuabeLor.Business.Planos.PlanoCCList ContaCorrente
        {
            get
            {
                return GetContaCorrente();
            }
        }
        /// <summary>
        /// Entries stamped with this closing, loaded once and cached like Documentos.
        /// </summary>
        private QuabeLor.Business.Planos.PlanoCCList GetContaCorrente()
        {
            if (_contaCorrente != null)
                return _contaCorrente;
            else
            {
                _contaCorrente = new QuabeLor.Business.Planos.PlanoCCList(Database);
                _contaCorrente.SelectByFechoCaixa(this);
                return _contaCorrente;
            }
        }
        /// <summary>
        /// Recupera a Data formatada como dd-MM-yyyy hh-mm-ss
        /// </summary>
        public string DataAsStr
        {
            get
            {
                // Date and time joined by a single space.
                return MioConv.DateToStr(this.Data, "") + " " + MioConv.TimeToStr(this.Data);
            }

        }
        /// <summary>
        /// Recupera o Valor formatado em moeda com 2 casas decimais
        /// </summary>
        public string ValorAsStr
        {
            get
            {
                return MioConv.MoneyToStr(Valor);
            }
        }
        /// <summary>
        /// Recupera o Valor Formatado em moeda com 2 casas decimais
        /// </summary>
        public string ValorGeralAsStr
        {
            get
            {
                // Opening records keep the remaining float in ValorEmCaixa, because
                // ExecutaAbertura sets it to balance minus withdrawal (500 − 300 gives 200); other
                // types show Valor.
                if (Tipo == FechoCaixaTipos.AbrirCaixa)
                    return MioConv.MoneyToStr(ValorEmCaixa);
                else
                    return MioConv.MoneyToStr(Valor);
            }
        }

        #endregion

        #region

        public FechoCaixa Clone()
        {
            // Shallow copy: the clone shares the cached operator, plan, station and lists with the
            // original.
            return (FechoCaixa)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality rests on FechoCaixaID alone, so a freshly loaded copy of the same row counts as
        /// equal; IsTheLast relies on this.
        /// </summary>
        public bool Equals(FechoCaixa obj)
        {
            if (obj == null)
                return false;
            else
                return obj.FechoCaixaID == FechoCaixaID;
        }

        #endregion

        #region

        /// <summary>
        /// Apaga o fecho de caixa, caso seja o último
        /// </summary>
        public override bool Delete()
        {
            // result accumulates every update; once it turns false, the loop condition ends the
            // detaching.
            bool result = true;

            // Only the newest closing of the plan may be removed; otherwise Error records
            // NaoEUltimo for ErrorMsg.
            if (!IsTheLast())
            {
                Error = Errors.NaoEUltimo;
                return false;
            }

            QuabeLor.Business.Planos.PlanoCCList list = new QuabeLor.Business.Planos.PlanoCCList(Database);
            list.SelectByFechoCaixa(this);
            // Each entry stamped with this closing loses its reference, and so does the document
            // behind it; the && short-circuit skips further updates after a failure.
            for (int i = 0; i < list.Count && result == true; i++)
            {
                list[i].refFechoCaixa = 0;
                if (list[i].refDocumento != 0)
                {
                    Documento doc = new Documento(Database);
                    doc.Select(list[i].refDocumento);
                    doc.refFechoCaixa = 0;
                    result = result && doc.UpdateRow();
                }
                // Lets the UI process messages during a long loop.
                System.Windows.Forms.Application.DoEvents();
                result = result && list[i].UpdateRow();
                // Percentage is i·100/Count computed in double and rounded by Convert.ToInt32;
                // with 4 entries it reports 0, 25, 50 and 75.
                EventProgresso("", QuabeLor.Strings.MioResources.AApagarFechoReturnIntegracaoResult, Convert.ToInt32((double)(i * 100) / (double)list.Count));
            }

            // Entries produced by the transfer document linked in refDocumento are detached from
            // it and deleted; this runs whether or not the loop succeeded.
            QuabeLor.Business.Planos.PlanoCCList docCCList = new QuabeLor.Business.Planos.PlanoCCList(Database);
            docCCList.SelectRowByDocumento(refDocumento);
            docCCList.ClearDoc();
            docCCList.DeleteAll();


            // The linked transfer document itself is annulled when it still exists.
            Documento d = Documento.GetByID(Database, refDocumento);
            if (d != null)
                d.Anular();

            // On failure the record is left unmarked and false is returned.
            if (!result)
                return false;//erro envidente do rollback

            // Soft delete: the row stays and only the deleted flag is written.
            this.deleted = QuabeLor.Data.Deleteds.Deleted;
            result = result && base.UpdateRow();

            return result;
        }

        /// <summary>
        /// Verifica se o fecho de caixa corrente é o mais recente do plano a que pertence. Isto é, se são os movimentos mais recentes em caixa
        /// </summary>
        /// <returns>bool</returns>
        public bool IsTheLast()
        {
            // The query runs on the application-wide database, not the instance's Database.
            FechoCaixaList list = new FechoCaixaList(MioApplication.Database);
            list.SelectLastByPlano(Plano);

            // True when the plan has no closing at all, or when the first one returned has this
            // record's ID.
            return (list.Count == 0 || list[0].Equals(this));
        }

        #endregion

        #region IBLBaseEntity Membros

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Unknown values and none yield an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.OperadorNull:
                    return QuabeLor.Strings.MioResources.Tem_de_indicar_um_operador;
                case Errors.PlanoNull:
                    return QuabeLor.Strings.MioResources.Tem_de_indicar_uma_conta;
                case Errors.PostoNull:
                    return QuabeLor.Strings.MioResources.Tem_de_indicar_um_posto;
                case Errors.SemMovimentos:
                    return QuabeLor.Strings.MioResources.Nao_Tem_Movimentos;
                case Errors.NaoEUltimo:
                    return QuabeLor.Strings.MioResources.So_pode_apagar_o_ultimo_fecho_de_caixa;
                default:
                    return "";

            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Checks run in order and each requires NoError, so only the first failure is kept. The
        /// plan is required except for social-charging closings, which never set one; the station
        /// is always required.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refPlano == 0 && !(Tipo == FechoCaixaTipos.FechoCarregamentoSocial))
                Error = Errors.PlanoNull;
            if (NoError && refPosto == 0)
                Error = Errors.PostoNull;

            return NoError;
        }

        /// <summary>
        /// Always succeeds after clearing Error; the latest-record rule is enforced inside Delete
        /// instead.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Recupera a data do fecho de caixa mais recente na base de dados
        /// </summary>
        /// <returns>DateTime</returns>
        public static DateTime GetLastDateByPosto()
        {
            // Uses the station configured for this PC.
            return GetLastDateByPosto(MioApplication.PostoPC);
        }
        
        /// <summary>
        /// Recupera a data do fecho de caixa mais recente na base de dados
        /// </summary>
        /// <returns>DateTime</returns>
        public static DateTime GetLastDateByPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
        {
            //testes sem posto: devolver sempre a data min para permitir inserção na base de dados
            if (posto == null)
                return new DateTime(1980, 1, 1);

            // The provider returns an object; a null or DBNull value (no closings yet) fails the
            // unboxing cast, and the catch substitutes a fixed early date that precedes real data.
            object dataObj = MioApplication.Database.PropertiesProvider.FechoCaixa_LastDataByPosto(posto.PostoID);     
            DateTime data;
            try
            {
                data = (DateTime)dataObj;
            }
            catch
            {
                //em caso de erro devolver uma data inferior a qq outra
                data = new DateTime(1980, 1, 1);
            }
            return data;
        }
        public static DateTime GetLastDateByPostoTipo(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto, FechoCaixaTipos tipo)
        {
            if (posto == null)
                return new DateTime(1980, 1, 1);

            // Same as above, but limited to closings of one type; the social-charging path uses it
            // to pick up documents since its last closing.
            object dataObj = MioApplication.Database.PropertiesProvider.FechoCaixa_LastDataByPostoTipo(posto.PostoID, (int)tipo);
            DateTime data;
            try
            {
                data = (DateTime)dataObj;
            }
            catch
            {
                //em caso de erro devolver uma data inferior a qq outra
                data = new DateTime(1980, 1, 1);
            }
            return data;
        }
        /// <summary>
        /// Recupera um fecho de caixa pelo seu identificador unico interno
        /// </summary>
        /// <param name="db">Connecção á base de dados</param>
        /// <param name="id">Indentificador único interno</param>
        /// <returns>FechoCaixa: Null em caso de falha, ou o fecho de caixa em caso de sucesso</returns>
        public static FechoCaixa Select(Sige3Database db, long id)
        {
            // Null when no row matches the id.
            FechoCaixa fcc = new FechoCaixa(db);
            if (fcc.Select(id))
                return fcc;
            return null;

        }

        /// <summary>
        /// Executa o Fecho de Caixa
        /// </summary>
        public static FechoCaixaResult Executa(bool TransStart, Plano plano, decimal valorfundocaixa, decimal valoraemcaixa, DateTime data, Operador operador, FechoCaixaNumerarioList lnumerario, bool IsKiosk, string safebag)
        {
            // Overload that defaults the station to this PC's station.
            return Executa(TransStart, plano, valorfundocaixa, valoraemcaixa, data, operador, lnumerario, IsKiosk, safebag, QuabeLor.Business.MioApplication.PostoPC);
        }

        public static FechoCaixaResult Executa(bool TransStart, Plano plano, decimal valorfundocaixa, decimal valoraemcaixa, DateTime data, Operador operador, FechoCaixaNumerarioList lnumerario, bool IsKiosk, string safebag, QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
        {
            // In social-charging mode the whole flow is replaced; plan, amounts, cash count, kiosk
            // flag and safebag are ignored.
            if (QuabeLor.Business.MioApplication.SIGE.Sistema.Params.CarregamentoSocial)
                return ExecutaFechoCarregamentoSocial(TransStart, data, posto, operador);

            // Transaction is opened only when TransStart is true; the paired
            // Commit/RollbackIfStartedByMe calls leave a caller-owned transaction to the caller.
            MioApplication.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {

                Applications.MioApplicationBase.Log("Executa fecho de caixa 1");

                QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa fechocaixa = new QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa(MioApplication.Database);
                fechocaixa.Plano = plano;
                fechocaixa.Data = data;
                fechocaixa.NumeroSafeBag = safebag;
                fechocaixa.Posto = posto;
                fechocaixa.Operador = operador;
                fechocaixa.Tipo = FechoCaixaTipos.FechoCaixa;
                // No count list, or an empty one, marks the closing as uncounted, which makes
                // Diferenca report 0.
                fechocaixa.SemContagem = lnumerario == null || lnumerario.Count <= 0;

                //lista de CCs a inserir no FC
                QuabeLor.Business.Planos.PlanoCCList cclist = QuabeLor.Business.Planos.PlanoCCList.SelectSemFechoBeforeData(MioApplication.Database, plano, data);

                //ultimo elemento inserido na tabela dos elementos
                FechoCaixa ultimo = FechoCaixaList.SelectLastByPlanoTipo(MioApplication.Database, plano, FechoCaixaTipos.AbrirCaixa);

                // Next number is per plan, read from the provider, and 1 when none exists.
                fechocaixa.Numero = FechoCaixa.GetNextNumero(plano);
                // Valor takes the declared till amount and ValorEmCaixa takes the float that
                // stays.
                fechocaixa.Valor = (valoraemcaixa);
                fechocaixa.ValorEmCaixa = (valorfundocaixa);

                // The insert comes first so that the closing's ID exists for the documents and
                // entries stamped later.
                if (fechocaixa.Insert() <= 0)
                {
                    Applications.MioApplicationBase.Log("Executa fecho de caixa 1.1");
                    MioApplication.Database.RollbackIfStartedByMe(TransStart);
                    return new FechoCaixaResult(FechoCaixaResult.Results.ErroFechoCaixaConta);
                }

                Applications.MioApplicationBase.Log("Executa fecho de caixa 2");

                // Assigned at step 5 from the configured closing account.
                QuabeLor.Business.Planos.Plano diferencaplano;
                //coloca a diferença como sendo um documento de fecho ou abertura de conta
                if (Math.Abs(fechocaixa.Valor - plano.Saldo) != 0)
                {
                    Applications.MioApplicationBase.Log("Executa fecho de caixa 2.1");

                    // Accounting document for Valor − Saldo, e.g. a declared 480 against a balance
                    // of 500 posts −20 on the plan.
                    Documento doc = new Documento(MioApplication.Database);
                    doc.FillOperacoesDiversas(MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.Contabilidade, null), data);
                    doc.Linhas.AddContabilidade(plano, fechocaixa.Valor - plano.Saldo);

                    // Linked to this closing so that it appears among its Documentos.
                    doc.refFechoCaixa = fechocaixa.ID;
                    doc.Descricao = QuabeLor.Strings.MioResources.Acerto_caixa + " " + fechocaixa.Numero.ToString();
                    doc.DescricaoAutomatica = false;
                    doc.Posto = posto;

                    if (!doc.InsertAndIntegrate(false).IsOk())
                    {
                        Applications.MioApplicationBase.Log("Executa fecho de caixa 2.1.1");
                        MioApplication.Database.RollbackIfStartedByMe(TransStart);
                        return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
                    }

                    Applications.MioApplicationBase.Log("Executa fecho de caixa 2.2");

                    //adiciona a CC do acerto à lista de CCs a fechar
                    QuabeLor.Business.Planos.PlanoCCList docCCList = new PlanoCCList(MioApplication.Database);
                    // The adjustment's entries are appended to cclist so the loop below stamps
                    // them. The Igonar flag is set on those same entry objects, so the loop's
                    // UpdateRow saves it.
                    docCCList.SelectByDocumento(doc);
                    cclist.AddRange(docCCList);
                    //Ignora no Fecho
                    docCCList.ForEach(delegate(QuabeLor.Business.Planos.PlanoCC j) { j.Igonar = true; });

                    Applications.MioApplicationBase.Log("Executa fecho de caixa 2.3");

                }

                Applications.MioApplicationBase.Log("Executa fecho de caixa 3");

                //coloca todas as CCs associadas aos fecho de caixa
                for (int i = 0; i < cclist.Count; i++)
                {
                    Applications.MioApplicationBase.Log("Executa fecho de caixa 3.1");

                    // Each entry gets this closing, and its document when it has one; any failed
                    // update rolls everything back with ErroFechoCaixaConta.
                    cclist[i].FechoCaixa = fechocaixa;
                    Documento doc = cclist[i].Documento;
                    if (doc != null)
                    {
                        Applications.MioApplicationBase.Log("Executa fecho de caixa 3.1.1");
                        doc.FechoCaixa = fechocaixa;
                        if (!doc.UpdateRow())
                        {
                            Applications.MioApplicationBase.Log("Executa fecho de caixa 3.1.1.1");
                            MioApplication.Database.RollbackIfStartedByMe(TransStart);
                            return new FechoCaixaResult(FechoCaixaResult.Results.ErroFechoCaixaConta);
                        }

                    }
                    Applications.MioApplicationBase.Log("Executa fecho de caixa 3.2");

                    // Keeps the UI responsive between row updates.
                    System.Windows.Forms.Application.DoEvents();
                    if (!cclist[i].UpdateRow())
                    {
                        Applications.MioApplicationBase.Log("Executa fecho de caixa 3.2.1");
                        MioApplication.Database.RollbackIfStartedByMe(TransStart);
                        return new FechoCaixaResult(FechoCaixaResult.Results.ErroFechoCaixaConta);
                    }

                    Applications.MioApplicationBase.Log("Executa fecho de caixa 3.3");

                    // Same percentage formula as in Delete, with the entry description in the
                    // message.
                    if (OnProgressoFechoCaixa != null)
                    {
                        Applications.MioApplicationBase.Log("Executa fecho de caixa 3.2.1");
                        OnProgressoFechoCaixa("", QuabeLor.Strings.MioResources.A_executar_fecho_de + " " + cclist[i].Descricao, Convert.ToInt32((double)(i * 100) / (double)cclist.Count));
                    }
                }

                Applications.MioApplicationBase.Log("Executa fecho de caixa 4");

                //insere os movimentos de numerario
                if (lnumerario != null)
                {
                    Applications.MioApplicationBase.Log("Executa fecho de caixa 4.1");
                    // Cash count lines are stored under this closing's ID.
                    lnumerario.InsertFecho(fechocaixa.ID);
                }

                Applications.MioApplicationBase.Log("Executa fecho de caixa 5");

                // When no closing account is configured, the else branch rolls back the whole
                // closing with ErroFechoCaixaConta.
                diferencaplano = MioApplication.SIGE.POS.Params.FechoCaixaConta;
                if (diferencaplano != null)
                {
                    Applications.MioApplicationBase.Log("Executa fecho de caixa 5.1");

                    decimal diferenca = 0;
                    // diferenca is counted total minus declared amount, e.g. 495 − 500 = −5; it
                    // stays 0 without a count and is passed on to the transfer.
                    if (lnumerario != null && lnumerario.Count > 0)
                    {
                        Applications.MioApplicationBase.Log("Executa fecho de caixa 5.1.1");
                        diferenca = lnumerario.GetTotal() - valoraemcaixa;
                    }

                    Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2");

                    //cria o documento de acerto de caixa se existir valor a levantar
                    if (valoraemcaixa - valorfundocaixa != 0)
                    {
                        // The transfer moves valoraemcaixa − valorfundocaixa from the plan to the
                        // closing account, e.g. 500 in the till with a float of 100 moves 400;
                        // nothing is transferred when the two are equal.
                        Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.1");
                        //insere o documento de transferencia para a conta indicada
                        InsertAndIntegrateResult result = Documento.TransferenciaDesc(
                            false,
                            plano,
                            diferencaplano,
                            valoraemcaixa - valorfundocaixa,
                            MioApplication.Operador,
                            QuabeLor.Strings.MioResources.Fecho_de_caixa + " " + fechocaixa.Numero.ToString(),
                            data,
                            diferenca,
                            posto);

                        Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.2");
                        // On failure the transfer's own error message becomes the result.
                        if (!result.IsOk())
                        {
                            Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.2.1");
                            MioApplication.Database.RollbackIfStartedByMe(TransStart);
                            if (result.Documento != null)
                                Applications.MioApplicationBase.Log("Erro a transferir fecho de caixa " + result.Documento.ErrorMsg());

                            return new FechoCaixaResult(result.GetErrorMessage());
                        }

                        Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.3");
                        //se o documento foi criado coloca a referencia
                        if (result.Documento != null)
                        {
                            Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.3.1");

                            // Storing the transfer's ID lets Delete annul it and remove its
                            // entries later.
                            fechocaixa.refDocumento = result.Documento.ID;
                            fechocaixa.Update();
                        }

                        Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.4");

                        //ignora as contas correntes resultantes
                        QuabeLor.Business.Planos.PlanoCCList docCCList = new QuabeLor.Business.Planos.PlanoCCList(MioApplication.Database);
                        // The transfer's entries are flagged Igonar and saved one by one.
                        docCCList.SelectByDocumento(result.Documento);
                        docCCList.ForEach(delegate(QuabeLor.Business.Planos.PlanoCC j) { j.Igonar = true; j.UpdateRow(); });

                        Applications.MioApplicationBase.Log("Executa fecho de caixa 5.2.5");
                    }

                    Applications.MioApplicationBase.Log("Executa fecho de caixa 6");
                }
                else
                {
                    MioApplication.Database.RollbackIfStartedByMe(TransStart);
                    return new FechoCaixaResult(FechoCaixaResult.Results.ErroFechoCaixaConta);
                }

                //abre a caixa?
                if (IsKiosk)
                {
                    // Kiosk mode opens the next session right away; if that fails, the whole
                    // closing rolls back.
                    if (!FechoCaixa.AbrirCaixa(plano, operador, data, posto))
                    {
                        MioApplication.Database.RollbackIfStartedByMe(TransStart);
                        return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
                    }
                }

                MioApplication.Database.CommitIfStartedByMe(TransStart);
                return new FechoCaixaResult(fechocaixa);
            }
            catch (Exception ex)
            {
                // Any exception rolls back and is logged, returning a generic processing error.
                MioApplication.Database.RollbackIfStartedByMe(TransStart);
                Applications.MioApplicationBase.Log(ex);

                return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);

            }


        }

        /// <summary>
        /// Executa Fecho de Caixa para posto com carregamento social 
        /// Associa a todos os documentos transportes rodoviários com o tipo 9.2 emitidos no dia atual sem fecho atribuidos a esse fecho de caixa
        /// </summary>
        private static FechoCaixaResult ExecutaFechoCarregamentoSocial(bool transStart, DateTime data, Posto posto, Operador operador)
        {
            // Same caller-controlled transaction pattern as Executa.
            MioApplication.Database.StartTransactionIfStartedByMe(transStart);
            FechoCaixa fechocaixa = new FechoCaixa(MioApplication.Database);
            try
            {
                //documentos tp 9.2
                decimal valorFecho = 0.0m;
                // Collects the station's documents of the waste-recovery guide type that have no
                // closing, using the date of the last social-charging closing as the date filter.
                DateTime lastFechoTipo = FechoCaixa.GetLastDateByPostoTipo(posto, QuabeLor.Business.Documentos.FechosCaixa.FechoCaixaTipos.FechoCarregamentoSocial);
                DocumentoList documentos = DocumentoList.GetBySemFechoCaixaPostoDataTipo(MioApplication.Database, posto, lastFechoTipo, QuabeLor.Types.Enums2.TiposDocumento.TransporteRodoviarioRecuperacao_GuiaRecuperacaoResiduos);
                foreach (Documento doc in documentos)
                {
                    // Valor is the sum of document totals; with no documents a closing of 0 is
                    // still inserted.
                    valorFecho += doc.Total;
                }

                fechocaixa.Posto = posto;
                fechocaixa.Data = data;
                fechocaixa.Operador = operador;
                fechocaixa.Tipo = FechoCaixaTipos.FechoCarregamentoSocial;
                fechocaixa.Valor = valorFecho;
                fechocaixa.SemContagem = true;
                //novo numero
                fechocaixa.Numero = FechoCaixa.GetNextNumero(posto, QuabeLor.Business.Documentos.FechosCaixa.FechoCaixaTipos.FechoCarregamentoSocial);
                
                //insere fecho
                if (fechocaixa.Insert() <= 0)
                {
                    MioApplication.Database.RollbackIfStartedByMe(transStart);
                    return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
                }

                //associa docs com fecho
                foreach (Documento doc in documentos)
                {
                    // Every collected document is linked to the new closing; one failed update
                    // rolls back all of them.
                    doc.refFechoCaixa = fechocaixa.ID;
                    if (!doc.UpdateRow())
                    {
                        MioApplication.Database.RollbackIfStartedByMe(transStart);
                        return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
                    }
                }
            }
            catch
            {
                // Exceptions are rolled back without being logged.
                MioApplication.Database.RollbackIfStartedByMe(transStart);
                return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
            }

            MioApplication.Database.CommitIfStartedByMe(transStart);
            return new FechoCaixaResult(fechocaixa);
        }

        /// <summary>
        /// Recupera o próximo número de fecho de caixa
        /// </summary>
        /// <param name="plano">Plano onde pretendemos recuperar o próximo número de fecho de caixa</param>
        /// <returns>Devolve o próximo número de fecho de caixa por plano ou 1 em caso de erro</returns>
        private static long GetNextNumero(Plano plano)
        {
            // Returns 1 for a null plan or when the provider yields null or DBNull; otherwise the
            // value is unboxed as a long.
            if (plano == null)
                return 1;

            object numObj = MioApplication.Database.PropertiesProvider.GetNextNumeroFechoCaixa(plano.ID);
            if (numObj == null || numObj.GetType() == typeof(System.DBNull))
                return 1;

            return (long)numObj;
        }

        private static long GetNextNumero(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto, FechoCaixaTipos fechoTipo)
        {
            // Per-station, per-type numbering with the same fallback to 1.
            if (posto == null)
                return 1;

            object numObj = MioApplication.Database.PropertiesProvider.GetNextNumeroFechoCaixaByPostoTipo(posto.ID, (int)fechoTipo);
            if (numObj == null || numObj.GetType() == typeof(System.DBNull))
                return 1;

            return (long)numObj;
        }

        /// <summary>
        /// Abre caixa colocando o fundo de maneio igual ao saldo da base de dados e o valor em caixa a 0
        /// </summary>
        /// <returns>True caso sucesso, False em qualquer outro caso.</returns>
        private static bool AbrirCaixa(Plano plano, Operador operador, DateTime data, Posto posto)
        {
            // Needs an operator, a plan and this PC's station; otherwise nothing is inserted.
            if ((operador == null) || (plano == null) || (MioApplication.PostoPC == null))
                return false;

            FechoCaixa fechocaixa = new FechoCaixa(MioApplication.Database);
            fechocaixa.refOperador = operador.OperadorID;
            fechocaixa.refPlano = plano.PlanoID;
            fechocaixa.refPosto = posto.PostoID;
            fechocaixa.Tipo = FechoCaixaTipos.AbrirCaixa;
            // One second later than the closing, so the opening sorts after it.
            fechocaixa.Data = data.AddSeconds(1);
            // Valor is the plan balance after the closing transfer, which becomes the new
            // session's starting amount.
            fechocaixa.Valor = plano.Saldo;

            return (fechocaixa.Insert() > 0);
        }

        #endregion

        #region Metodos de Instancia

        /// <summary>
        /// Recupera a lista de numeraria associada a este fecho de caixa
        /// </summary>
        public FechoCaixaNumerarioList Numerario
        {
            get
            {
                // Loaded once per instance and never reset.
                if (this._Numerario == null)
                    this._Numerario = FechoCaixaNumerarioList.GetByFechoCaixa(this);

                return this._Numerario;
            }
        }
        /// <summary>
        /// Recupera o valor total dos numerarios
        /// </summary>
        public decimal TotalContado
        {
            get
            {
                return this.Numerario.GetTotal();
            }
        }
        /// <summary>
        /// Recupera o valor da diferença entre o valor ao fecho e o total da numeraria
        /// </summary>
        public decimal Diferenca
        {
            get
            {
                // Uncounted closings report no difference; otherwise Valor minus the counted
                // total, e.g. 500 − 495 = 5.
                if (this.SemContagem)
                    return 0;

                return this.Valor - TotalContado;
            }
        }

        #endregion

        #region IDBEntityInterface Membros

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            // Supplies the list type matching this entity.
            return new FechoCaixaList(this.Database);
        }

        #endregion

        public override string DisplayName
        {
            get
            {
                // Display name is always empty.
                return "";
            }
        }

        #region

        public static FechoCaixaResult ExecutaAbertura(bool TransStart, Plano plano, DateTime data, Operador operador, decimal valorlevantar)
        {
            // A failure in the opening steps turns result false and leads to rollback at the end.
            bool result = true;

            MioApplication.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {


                QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa fechocaixa = new QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa(MioApplication.Database);
                // A temporary row is inserted first to obtain an ID; the fields set below are
                // saved by the following Update.
                fechocaixa.InsertTemp();

                fechocaixa.Plano = plano;
                fechocaixa.Data = data;
                fechocaixa.Posto = MioApplication.PostoPC;
                fechocaixa.Operador = operador;
                fechocaixa.Tipo = FechoCaixaTipos.AbrirCaixa;
                fechocaixa.Valor = plano.Saldo;
                // Float left in the till after the withdrawal, e.g. a balance of 500 minus 300
                // leaves 200.
                fechocaixa.ValorEmCaixa = fechocaixa.Valor - valorlevantar;
                fechocaixa.SemContagem = true;
                fechocaixa.deleted = 0;
                result = fechocaixa.Update();

                // Once an amount is withdrawn, success depends on the transfer document being
                // created and posted.
                if (result && valorlevantar != decimal.Zero)
                {
                    // Success now depends on the transfer: a null or non-integrated document
                    // leaves result false and ends in rollback.
                    result = false;
                    QuabeLor.Business.Planos.Plano contaFundo = MioApplication.SIGE.POS.Params.FechoCaixaConta;
                    if (contaFundo != null)
                    {
                        // Moves the withdrawal from the plan to the closing account, and the
                        // resulting entries are flagged Igonar.
                        Documento document = Documento.Transferencia(false, plano, contaFundo, valorlevantar, MioApplication.Operador, QuabeLor.Strings.MioResources.Abertura_de_caixa);
                        if (document != null && document.Status == DocumentoStatus.Integrado)
                        {
                            result = true;
                            QuabeLor.Business.Planos.PlanoCCList cc = new PlanoCCList(MioApplication.Database);
                            cc.SelectByDocumento(document);
                            for (int i = 0; i < cc.Count; i++)
                            {
                                cc[i].Igonar = true;
                                cc[i].Update();
                            }
                            fechocaixa.refDocumento = document.ID;
                            fechocaixa.Update();
                        }
                    }
                    else
                    {
                        // With no closing account configured, the opening is rolled back with
                        // ErroFechoCaixaConta.
                        MioApplication.Database.RollbackIfStartedByMe(TransStart);
                        return new FechoCaixaResult(FechoCaixaResult.Results.ErroFechoCaixaConta);
                    }
                }

                if (result)
                {
                    // Open entries dated before data are stamped with the opening record.
                    QuabeLor.Business.Planos.PlanoCCList cclist = QuabeLor.Business.Planos.PlanoCCList.SelectSemFechoBeforeData(MioApplication.Database, plano, data);
                    foreach (QuabeLor.Business.Planos.PlanoCC cc in cclist)
                    {
                        cc.refFechoCaixa = fechocaixa.ID;
                        cc.Update();
                    }

                    MioApplication.Database.CommitIfStartedByMe(TransStart);
                    return new FechoCaixaResult(fechocaixa);
                }
                else
                {
                    MioApplication.Database.RollbackIfStartedByMe(TransStart);
                }

                // Reached only after the rollback above.
                return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
            }
            catch (Exception)
            {
                MioApplication.Database.RollbackIfStartedByMe(TransStart);
            }
            return new FechoCaixaResult(FechoCaixaResult.Results.ErroDuranteProcessamento);
        }
        /// <summary>
        /// Looks among the plan's latest opening records and returns the float of the first one
        /// whose ID is lower than this record's; returns 0 when none qualifies.
        /// </summary>
        public decimal GetFundo()
        {
            FechoCaixaList lc = new FechoCaixaList(MioApplication.Database);
            lc.SelectLastByPlanoTipo(this.refPlano, (int)QuabeLor.Business.Documentos.FechosCaixa.FechoCaixaTipos.AbrirCaixa);
            foreach (FechoCaixa fc in lc)
            {
                if (fc.FechoCaixaID < ID)
                    return fc.ValorEmCaixa;
            }
            return 0;
        }

        #endregion

        #region
        /// <summary>
        /// Records a balance check outside any transaction, with Valor set to the counted total, or
        /// 0 without a count.
        /// </summary>
        public static FechoCaixaResult ExecutaConsulta(Plano plano, DateTime data, QuabeLor.Business.Config.Operadores.Operador op, FechoCaixaNumerarioList listanumerario)
        {
            decimal total = 0;
            if (listanumerario != null)
                total = listanumerario.GetTotal();

            FechoCaixa fechocaixa = new FechoCaixa(MioApplication.Database);
            fechocaixa.Plano = plano;
            fechocaixa.Data = data;
            fechocaixa.Posto = MioApplication.PostoPC;
            fechocaixa.Operador = op;
            fechocaixa.Tipo = FechoCaixaTipos.ConsultaSaldo;
            fechocaixa.SemContagem = listanumerario == null || listanumerario.Count <= 0;
            fechocaixa.Valor = total;
            // The returned result wraps the record whatever Insert returns.
            fechocaixa.Insert();
            return new FechoCaixaResult(fechocaixa);
        }
        #endregion

        #region
        /// <summary>
        /// Records a withdrawal entry whose Valor is the plan's current balance, inserted without a
        /// transaction and with no cash count.
        /// </summary>
        public static FechoCaixaResult ExecutaLevantamento(Plano plano, DateTime data, Operador op)
        {
            FechoCaixa fechocaixa = new FechoCaixa(MioApplication.Database);
            fechocaixa.Plano = plano;
            fechocaixa.Data = data;
            fechocaixa.Posto = MioApplication.PostoPC;
            fechocaixa.Operador = op;
            fechocaixa.Tipo = FechoCaixaTipos.Levantamento;
            fechocaixa.SemContagem = true;
            fechocaixa.Valor = plano.Saldo;
            fechocaixa.Insert();

            return new FechoCaixaResult(fechocaixa);
        }
        #endregion
    }
}
