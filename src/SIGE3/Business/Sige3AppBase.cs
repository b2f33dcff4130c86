/*
 * Supplies the shared application layer that ties the generic MioApplicationBase framework to the
 * Sige3 database, configuration, licences and hardware. Most state is static and cached on first
 * use: the database handle, the current entity, entity and user lists, the school year and the
 * terminal list. MudarEntidade is the hub for switching the active entity, and startup, update
 * checks and card reads all route through it. Card and fingerprint reads arrive from the hardware
 * layer, are resolved under a lock into a ConnectCardResponse and are handed to the most recently
 * connected handler. Money-session charges are written to the database, or appended to log files
 * beside the executable and replayed later when running offline.
 */
namespace QuabeLor.Sige3.Business
{
    using QuabeLor;
    using QuabeLor.Applications;
    using QuabeLor.Applications.Configs;
    using QuabeLor.Applications.Hard;
    using QuabeLor.Applications.Hard.CardReaders;
    using QuabeLor.Applications.Infos;
    using QuabeLor.Applications.Sige3;
    using QuabeLor.Business;
    using QuabeLor.Business.Biometria;
    using QuabeLor.Business.Cartoes;
    using QuabeLor.Business.Config;
    using QuabeLor.Business.Config.Aplicacoes;
    using QuabeLor.Business.Config.Operadores;
    using QuabeLor.Business.Config.RedeSIGE.Postos;
    using QuabeLor.Business.ControloAcessos;
    using QuabeLor.Business.Documentos;
    using QuabeLor.Business.Entidades;
    using QuabeLor.Business.Hardware.Money;
    using QuabeLor.Business.Hardware.Perifericos;
    using QuabeLor.Business.Licences;
    using QuabeLor.Business.NotasFaltas;
    using QuabeLor.Business.ProfileActions;
    using QuabeLor.Business.Updates;
    using QuabeLor.Business.Utilizadores;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Debugs;
    using QuabeLor.Forms;
    using QuabeLor.Hardware;
    using QuabeLor.Net;
    using QuabeLor.Net.Frames;
    using QuabeLor.Sige3.Aplicacoes;
    using QuabeLor.Sige3.Business.Aplicacoes;
    using QuabeLor.Strings;
    using QuabeLor.Types.Enums;
    using QuabeLor.Types.Enums2;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Sige3AppBase : MioApplicationBase, IMioAppDatabase, IMioAppConfig
    {
        /// <summary>
        /// Taken from the StoredProcedureExecutionLog singleton in the constructor and closed by
        /// the finalizer.
        /// </summary>
        public StoredProcedureExecutionLog ApplicationLogger;
        /// <summary>
        /// Card-read handlers in connection order. GetReader returns the first one, but
        /// RaiseCardReaded only calls the last one.
        /// </summary>
        private List<EventCardReaded> _events;
        private static DateTime? _BuildDate;
        public static GetConnectionStringDelegate OnGetConnectionString;
        /// <summary>
        /// Offset in seconds between the database clock and the local clock. NowComDelay measures
        /// it once and sets _setdelay so it is not measured again.
        /// </summary>
        private static double _tempodelay = 0.0;
        private static bool _setdelay = false;
        /// <summary>
        /// Null until IsUnicard first checks for the marker file. StartAfter then overwrites it
        /// with the remote licence result.
        /// </summary>
        private static bool? _IsUnicard;
        /// <summary>
        /// Fallback database used by the static Database property while no application instance
        /// exists. MudarEntidade keeps its current entity in line with the instance database.
        /// </summary>
        private static Sige3Database localDb;
        private AppConnectionStrings _ConnectionStrings;
        /// <summary>
        /// Time of the last load of _FPIS, used by the FPIS property to decide when the cached list
        /// has expired.
        /// </summary>
        private static DateTime _lastupdateFPIS;
        private static UtilizadorList _FPIS;
        private static EntidadeList _EntidadeList;
        private static AnoLectivo _AnoLectivo;

        /// <summary>
        /// Serializes LerSerial so that two readers cannot switch the current entity at the same
        /// time.
        /// </summary>
        private static object lercartaolock = new object();
        /// <summary>
        /// Shared cache for ExistemTerminaisOffline and ExistemBiostation. It is loaded once and
        /// never cleared in this class.
        /// </summary>
        private static BTerminalList _ExistemTerminaisOffline;
        private static object lockdebug = new object();

        public override string Ppass
        {
            get
            {
                return "<APP_CONFIG_PASSWORD>";
            }
        }

        public static bool CertificacaoObrigatoria
        {
            get;
            protected set;
        }
        private static long? _EstabelecimentoID;


        /// <summary>
        /// Closes the shared execution logger when the instance is finalized, if one was assigned.
        /// </summary>
        ~Sige3AppBase()
        {
            if (ApplicationLogger != null)
                ApplicationLogger.Close();
        }

        private bool _Islicencaapp = false;


        private bool _passBlock = false;

        /// <summary>
        /// Routes database errors to DatabaseError and sets the schema version that AfterUpdate
        /// compares against the assembly version.
        /// </summary>
        public Sige3AppBase()
        {
            ApplicationLogger = StoredProcedureExecutionLog.Instance;
            Database.OnDataBaseError = DatabaseError;
            _events = new List<EventCardReaded>();
            DataBaseVersion = "1.64.5";
        }

        /// <summary>
        /// Its return value goes back to the database layer's error callback. During shutdown it
        /// returns false at once. Forms apps show the message with a "5|" prefix and return the
        /// dialog result. Other apps wait 1.5 seconds and return true.
        /// </summary>
        public bool DatabaseError(string Message)
        {
            if (MioApplicationBase.Closing)
                return false;
            else if (this is IMioAppForms)
            {
                return (this as IMioAppForms).ShowError("5|" + Message, false);
            }
            else
            {
                Thread.Sleep(1500);
                return true;
            }
        }

        public override void BeforeUpdate()
        {
            base.BeforeUpdate();
        }
        public override bool DoUpdate
        {
            // Blocks the automatic update when BuildDate is later than the licence validity date.
            // Otherwise the base class setting decides.
            get
            {
                if (BuildDate > Licenca.GetValidadeDate())
                {
                    Log("Validade da chave de actualização expirada");
                    return false;
                }
                return base.DoUpdate;
            }
            set
            {
                base.DoUpdate = value;
            }
        }

        public override int TempoDuplaPassagem
        {
            get
            {
                return MioApplication.Params.TempoDuplaPassagem;
            }
        }
        public static DateTime BuildDate
        {
            get
            {
                return new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// Enforces a floor of 5 on the POS refund limit. For example, a configured 2 gives 5 and a
        /// configured 20 gives 20.
        /// </summary>
        public override decimal MaxValorDevolucao()
        {
            if (MioApplication.SIGE.POS.Params.MaxValorDevolucao < (decimal)5)
                return (decimal)5;
            return MioApplication.SIGE.POS.Params.MaxValorDevolucao;
        }
        protected virtual void AfterEntidadeAlterada()
        {
        }
        public override bool DoPermiteTransferencia()
        {
            return MioApplication.SIGE.POS.Params.PermitirVendaTransferencia;

        }
        public static Sige3AppBase Instance
        {
            get
            {
                return (Sige3AppBase)MioApplicationBase.Instance;
            }
        }

        /// <summary>
        /// Reads the presence of "sysinfo.mio" in the working directory only once. StartAfter later
        /// replaces the cached value with IsUnicardRemote.
        /// </summary>
        public bool IsUnicard
        {
            get
            {
                if (!_IsUnicard.HasValue)
                {

                    if (System.IO.File.Exists("sysinfo.mio"))
                        _IsUnicard = true;
                    else
                        _IsUnicard = false;
                }
                return _IsUnicard.Value;
            }
        }
        /// <summary>
        /// True when the local marker exists or when any stored licence key is flagged IsUnicard.
        /// When the marker is absent, this queries the database on every call.
        /// </summary>
        public bool IsUnicardRemote
        {
            get
            {
                if (IsUnicard)
                    return true;
                return LicencaChaveList.SelectAll(Database).Exists(p => p.IsUnicard);
            }
        }

        public bool DisabelRefeicoesDocInterno { get; set; }
        public bool DisabelFaturaDocInterno { get; set; }

        public override string Name
        {
            get
            {
                if (Info != null && Info.Application != null && !string.IsNullOrEmpty(Info.Application.Nome))
                    return Info.Application.Nome;
                return "";
            }
        }

        /// <summary>
        /// True only when the system runs in Central mode and the running application is of type
        /// Gestor.
        /// </summary>
        public static bool IsGestorGeral
        {
            get
            {
                return MioApplication.Params.ModoFuncionamentoSistema == FuncionamentoSistemaTipos.Central
                        && Info.Application != null
                        && Info.Application.Tipo == AplicacaoTipos.Gestor;
            }
        }
        protected override void TestDatabase()
        {
            base.TestDatabase();
        }
        /// <summary>
        /// Returns null when the entry assembly or its version cannot be read, for example when
        /// there is no managed entry assembly.
        /// </summary>
        public string GetAppVersion()
        {
            try
            {
                return Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Records this station's version in UpdatePostos only when it differs from the stored row,
        /// creating a row if none exists. It then switches to the configured default entity, if
        /// there is one.
        /// </summary>
        protected override void StartAfter()
        {
            String versao = GetAppVersion();
            if (versao != null)
            {
                UpdatePostos post = UpdatePostos.GetAtual() ?? new UpdatePostos(Database);
                if (post.Versao != versao)
                {
                    post.Versao = versao;
                    post.refAplicacao = MioApplication.Aplicacao.ID;
                    post.refPosto = MioApplication.PostoID;
                    post.Data = Now;
                    post.UpdateOrInsert();
                }
            }

            Entidade enti = MioApplication.SIGE.Sistema.Params.EntidadePorDefeito;
            if (enti != null)
            {
                D.W(MioResources.MudarSetor_ + enti.Nome);
                MudarEntidade(enti);
            }
            // Brings the local marker file in line with the licence keys: it is created when a
            // remote Unicard key exists and deleted when none does. File errors are ignored, and
            // the cached flag is set from the remote result either way.
            if ((IsUnicardRemote) && !(System.IO.File.Exists("sysinfo.mio")))
            {
                try
                {
                    System.IO.File.WriteAllText("sysinfo.mio", MioResources.UNICARD);
                }
                catch
                {
                }
            }
            else if ((!IsUnicardRemote) && (System.IO.File.Exists("sysinfo.mio")))
            {
                try
                {
                    System.IO.File.Delete("sysinfo.mio");
                }
                catch
                {
                }
            }
            _IsUnicard = IsUnicardRemote;
            DebugInFile = MioApplication.Params.DebugInFile;
            base.StartAfter();
        }
        /// <summary>
        /// When SQL logging is on, starts the database logger, in the configured log folder if one
        /// is set.
        /// </summary>
        public override void AfterUpdate(string nome)
        {
            if (MioApplication.Params.LogSQL)
            {
                if (string.IsNullOrEmpty(MioApplication.Params.CaminhoLogs))
                    Database.MioDatabase.StartLogger(nome);
                else
                    Database.MioDatabase.StartLogger(MioApplication.Params.CaminhoLogs, nome);
            }
            D.W(MioResources.DepoisAtualizacao);
            var establecimentos = EstablecimentoList.GetAll();
            establecimentos.RemoveAll(p => string.IsNullOrEmpty(p.ServerName));

            // In a forms app with several establishments in a multi-establishment database (not
            // configured as a single database), this station must belong to the establishment the
            // database reports. Otherwise the app shows an error and closes.
            if (this is IMioAppForms && EstablecimentoList.GetAll().Count > 1 && (bool)Database.PropertiesProvider.BDIsMulti() && !MioApplication.SIGE.Sistema.Params.MultiEstabelecimentoEmBaseDadosUnica)
            {
                if (Info.Computer != null && EstabelecimentoID != Info.Computer.refEstablecimento)
                {
                    MsgBox.ShowError(MioResources.PostoComEntidadeErrada);
                    RaiseCloseApplication();
                }
            }
            // With several entities, tries them in the order given by SortPrincipal and stops at
            // the first one where Info.Computer is known. The last entity tried stays active if
            // none matches.
            if (Entidades.Count > 1)
            {
                Entidades.SortPrincipal();
                for (int i = 0; i < Entidades.Count; i++)
                {
                    MudarEntidade(Entidades[i]);
                    if (Info.Computer != null)
                    {
                        break;
                    }
                }
            }
            {
                Versao ori = QuabeLor.Business.Config.VersaoList.Get(Database);
                if (Assembly.GetEntryAssembly() != null)
                {
                    Version ve = Assembly.GetEntryAssembly().GetName().Version;
                    if (ori.Versao + "." + ori.Revisao != "1." + ve.Build + "." + ve.MinorRevision)
                    {
                        if (this is IMioTester)
                        {
                            return;
                        }
                        if (this is IMioAppForms)
                            MsgBox.ShowError(MioResources.VersaoBDIncorrecta);
                        else
                            Log(MioResources.VersaoBDIncorrecta, EventLogEntryType.Error);
                        RaiseCloseApplication();
                    }
                }
            }
            base.StartAfter();
        }
        public void WriteApplicationLog(String nome, String info)
        {
            QuabeLor.Applications.Sige3.FileLog.Instance.WriteFile(nome, info);
        }
        public override bool MultiEntidade()
        {
            return Entidades.Count > 1;
        }
        /// <summary>
        /// Returns null when there is no application info, when several Gestor stations exist, or
        /// when this app is not a Gestor.
        /// </summary>
        public override IComputerBase GetFirstGestor()
        {
            if (Info == null || Info.Application == null)
                return null;
            PostoAplicacaoList postos = new PostoAplicacaoList(Database);
            postos.SelectByTipo(AplicacaoTipos.Gestor);
            // When no Gestor station is registered and this app is a Gestor, this PC is registered
            // (created first if unknown) as the Gestor station and returned.
            if (postos.Count == 0 && Info.Application.Tipo == AplicacaoTipos.Gestor)
            {
                var thispc = Posto.GetThisPC(Database);
                if (thispc == null)
                {
                    thispc = Posto.SetThisPC(Database);
                }
                PostoAplicacao posap = new PostoAplicacao(Database);
                posap.refPosto = thispc.ID;
                posap.refAplicacao = Info.Application.ID;
                posap.Insert();
                return thispc;
            }
            else if (postos.Count == 1 && Info.Application.Tipo == AplicacaoTipos.Gestor)
            {
                return postos[0].Posto;
            }
            return null;
        }

        /// <summary>
        /// Without an application instance, a lazily created local Sige3Database is used, so static
        /// helpers still work. Otherwise the instance's own database is returned.
        /// </summary>
        public static Sige3Database Database
        {
            get
            {
                if (Instance == null)
                {
                    localDb = localDb ?? new Sige3Database("Sige3");
                    return localDb;
                }
                return (Sige3Database)Instance._database;
            }
        }


        public static DateTime Now
        {
            get
            {
                return Database.GetNow();
            }
        }
        /// <summary>
        /// The clock offset is measured against the database only on the first call and reused for
        /// the life of the process. For example, a database time of 10:00:05 against a local time
        /// of 10:00:00 gives an offset of +5 s, so a later local time of 11:00:00 returns 11:00:05.
        /// </summary>
        public static DateTime NowComDelay
        {
            get
            {
                if (!_setdelay)
                {
                    DateTime b = Database.GetNow();
                    DateTime n = DateTime.Now;
                    _tempodelay = (b - n).TotalSeconds;
                    _setdelay = true;
                }
                return DateTime.Now.AddSeconds(_tempodelay);
            }
        }
        public virtual IDBBase CreateDatabase()
        {
            return new Sige3Database("Sige3");
        }
        public IMioDatabase MyDatabase
        {
            get
            {
                return _database.MioDatabase;
            }
        }

        public IDBBase MyDb
        {
            get
            {
                return _database;
            }
        }
        public void ResetDatabase()
        {
            _database.Reset();
        }

        public static Sige3Config Config
        {
            get
            {
                return (Sige3Config)MioApplicationBase.Config;
            }
        }

        protected override MioConfigBase CreateConfig()
        {
            return new Sige3Config(this);
        }

        public static InfoApp Info
        {
            get
            {
                return (InfoApp)MioApplicationBase.Info;
            }
        }

        protected override MioAplicationInfo CreateInfo()
        {
            return new InfoApp(this);
        }


        /// <summary>
        /// A matching admin PIN logs in the default operator by setting Info.Operator. Any other
        /// PIN leaves the operator unchanged.
        /// </summary>
        public static bool AdmLogin(string pin)
        {
            if (pin == MioApplication.Params.QUABELORADMIN)
            {
                Info.Operator = Operador.GetDefault(Database);
                return true;
            }
            return false;
        }
        #region ISige3App Members


        /// <summary>
        /// While no entity is active, the registered OnGetConnectionString callback supplies the
        /// string, or a default response built from the name if no callback is set. Once an entity
        /// is active, its own connection string is used and name and remoto are ignored.
        /// </summary>
        public virtual DBConnectionStringResponse GetDBConnectionString(string name, bool remoto)
        {
            if (Database.EntidadeActual == null)
            {
                if (OnGetConnectionString != null)
                    return OnGetConnectionString(name);
                else
                    return new DBConnectionStringResponse(name);
            }
            else
            {
                return Database.EntidadeActual.GetConnectionString();
            }
        }
        /// <summary>
        /// Loaded on first access from the "Connections" section of the application configuration
        /// and cached.
        /// </summary>
        public AppConnectionStrings ConnectionStrings
        {
            get
            {
                if (_ConnectionStrings == null)
                    _ConnectionStrings = (AppConnectionStrings)System.Configuration.ConfigurationManager.GetSection("Connections");
                return _ConnectionStrings;
            }
        }

        /// <summary>
        /// Only applications implementing ISige3Hardware, on a known computer, get one
        /// Sige3Periferico for each hardware row configured for this station.
        /// </summary>
        public override void HardwareInitList()
        {
            base.HardwareInitList();
            if (Info.Computer == null)
                return;
            if (this is ISige3Hardware)
            {
                PostoHardwareList pHards = new PostoHardwareList(Database);
                pHards.SelectRowByPosto(Info.Computer.ID);
                foreach (PostoHardware item in pHards)
                {
                    AddHardware(new Sige3Periferico(item));
                }
            }
        }

        private void upd_OnCloseApp()
        {
            Stop();
        }

        #endregion

        /// <summary>
        /// PostoCheckAplicacao decides access: null, DBNull or 0 deny. Licence checks are skipped
        /// only when FirstGestor holds. For example, result 2 with application type 1 is accepted
        /// without a licence check, while result 1 requires both the base configuration licence and
        /// a licence for that application type. Any exception is logged and denies access.
        /// </summary>
        public override ConnectConnectionResponse GetConnectPermission(string MaquinaNome, int aplicacaotipo, long operador, long EntidadeID)
        {
            try
            {
                Log("GetConnectPermission: " + MaquinaNome + "|" + aplicacaotipo.ToString() + "|" + operador.ToString() + "|" + EntidadeID.ToString());
                Log("teste1");
                object resultado = Database.PropertiesProvider.PostoCheckAplicacao(MaquinaNome, EntidadeID, aplicacaotipo);
                Log("teste2");
                if (resultado == null || resultado == DBNull.Value)
                    return new ConnectConnectionResponse(false);
                else
                {
                    Log("resultado: " + ((int)resultado).ToString());
                    if ((int)resultado == 0)
                        return new ConnectConnectionResponse(false);
                    else
                    {
                        if (!FirstGestor(aplicacaotipo, (int)resultado != 2))
                        {
                            Log("resultado não é o primeiro gestor ");
                            if (Licenca.Check(AplicacaoTipos.Base_Configuracoes).Result != LicencaResult.Results.Ok || !Licenca.CheckAplicacao((AplicacaoTipos)aplicacaotipo))
                            {
                                Log("Sem licença");
                                return new ConnectConnectionResponse(false);
                            }
                        }
                        return new ConnectConnectionResponse(true);
                    }
                }
            }
            catch (Exception exce)
            {
                Log(exce.ToString());
                return new ConnectConnectionResponse(false);
            }
        }
        public override void GetCloseConnection(string MaquinaNome)
        {
        }

        /// <summary>
        /// True only for application type 1 when existempostos is false.
        /// </summary>
        private static bool FirstGestor(int aplicacaotipo, bool existempostos)
        {
            if (aplicacaotipo != 1)
                return false;
            if (existempostos)
                return false;
            return true;
        }
        public override QuabeLor.Licences.SistemaTipos Sistema
        {
            get
            {
                return QuabeLor.Licences.SistemaTipos.SIGE3;
            }
        }

        public override int Aplicacao
        {
            get
            {
                return 0;
            }
        }

        protected override bool TestAppConfig()
        {
            return MioApplication.PostoPC != null;
        }

        /// <summary>
        /// Host and port come from the UpdateServer and UpdatePort keys of the application
        /// configuration.
        /// </summary>
        public virtual FrameUpdateServerConnection GetUpdateConnectionString()
        {
            return new FrameUpdateServerConnection(Config.GetValueFromAppConfig("UpdateServer"), Config.GetValueFromAppConfig<int>("UpdatePort"));
        }

        public virtual FrameUpdateServerConnection2 GetUpdateConnectionString2()
        {
            return new FrameUpdateServerConnection2(Config.GetValueFromAppConfig("UpdateUrl"), Config.GetValueFromAppConfig("EstablishmentUpdateUID"));
        }
        /// <summary>
        /// Service clients use the generic configuration form for the attendance service. Other
        /// apps use the server form, which receives Ppass.
        /// </summary>
        public virtual void CreateAppConfig(TextWriter file)
        {
            if (this is IAppMioSrvClient)
                frmCreateAppConfig.Run(file, QuabeLor.Licences.SistemaTipos.SIGE3, false, QuabeLor.Types.Enums.Servicos.Atendimento);
            else
                frmAppConfigSigeServer.Run(file, Ppass);
        }

        public override string getAplicationName(long id)
        {

            Aplicacao apl = new Aplicacao(Database);
            apl.Select(id);
            return apl.Nome;
        }

        public override string getComputerName(long id)
        {
            Posto pos = new Posto(Database);
            pos.Select(id);
            return pos.Nome;
        }


        public override string getOperatorName(long id)
        {
            Operador ope = new Operador(Database);
            ope.Select(id);
            return ope.Nome;
        }

        /// <summary>
        /// Only acts when no entity is active, and only when exactly one entity is marked
        /// Principal.
        /// </summary>
        public static void SetEntidadeIfNull()
        {
            if (Database.EntidadeActual != null)
                return;
            List<Entidade> ents = EntidadeList.GetAll();
            ents.RemoveAll(p => !p.Principal);
            if (ents.Count == 1)
                MudarEntidade(ents[0]);
        }

        /// <summary>
        /// Switches to the user's main entity unless it is already active. A null user or a user
        /// without a main entity falls back to the single principal entity.
        /// </summary>
        public static void MudarEntidadeSeNecessarioUser(Utilizador ut)
        {
            if (ut != null && ut.EntidadePrincipal != null)
            {
                if (Database.EntidadeActual != null && Database.EntidadeActual.ID == ut.EntidadePrincipal.ID)
                    return;
                MudarEntidade(ut.EntidadePrincipal);
            }
            else
                MudarEntidadeSeNecessarioPrincipal();
        }

        public static void MudarEntidadeSeNecessarioPrincipal()
        {
            if (Database.EntidadeActual != null && Database.EntidadeActual.Principal)
                return;
            List<Entidade> ents = EntidadeList.GetAll();
            ents.RemoveAll(p => !p.Principal);
            if (ents.Count == 1)
                MudarEntidade(ents[0]);
        }
        /// <summary>
        /// An entity with ID 0 is treated as null. A switch happens when exactly one of target and
        /// current is null, or when both are set with different IDs. Either way
        /// AfterEntidadeAlterada runs. The result is true only when the database was reset.
        /// </summary>
        public static bool MudarEntidade(QuabeLor.Business.Entidades.Entidade entidade)
        {
            if (entidade != null && entidade.ID == 0)
                entidade = null;
            if (((entidade != null || Database.EntidadeActual != null) && (entidade == null || Database.EntidadeActual == null)) || (entidade != null && Database.EntidadeActual != null && Database.EntidadeActual.ID != entidade.ID))
            {

                // The school entity cache is refreshed before the new entity is assigned.
                QuabeLor.Business.Config.Escola.RefreshEntidade();

                Database.EntidadeActual = entidade;
                // With a meals entity configured, or only one entity in total, just the current
                // entity changes and no database reset happens, so the method returns false.
                if (MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes != null || EntidadeList.GetAll().Count == 1)
                {
                    Instance.AfterEntidadeAlterada();

                    return false;
                }
                else
                {
                    // Both database handles are marked uninitialised and the instance database is
                    // reset, so the next queries use the new entity's connection.
                    Database.Inited = false;
                    if (localDb != null)
                        localDb.EntidadeActual = entidade;
                    Instance.ResetDatabase();



                    // A null target stays null after the reset, and any other entity is loaded
                    // again by its ID.
                    var entidadeNova = entidade == null ? null : Entidade.GetByID(entidade.ID);


                    Database.EntidadeActual = entidadeNova;
                    Database.Inited = false;
                    if (localDb != null)
                        localDb.EntidadeActual = entidadeNova;


                    // Clears the cached computer so it is looked up again in the new entity's
                    // database, and then the configuration parameters are reloaded.
                    Info.ForceChangeComputer(null);


                    QuabeLor.BusinessLayer.Config.ConfigParam.Refresh();
                    Instance.AfterEntidadeAlterada();

                    return true;
                }
            }
            else
            {
                Instance.AfterEntidadeAlterada();
                return false;
            }
        }

        /// <summary>
        /// Rejects null or unsaved (ID 0) stations. Otherwise it only forces the computer info to
        /// the given station.
        /// </summary>
        public static bool MudarPosto(Posto posto)
        {
            if (posto == null || posto.ID == 0)
                return false;

            Info.ForceChangeComputer(posto);

            return true;
        }

        public string SistemaNome
        {
            get
            {
                if (IsUnicard)
                    return MioResources.UNICARD;
                return MioResources.SIGE;
            }
        }

        public override SecurityResult CheckSecurity(ActionType actionType, string ActionName)
        {
            return SecurityNS.Securities.CheckSecurity(actionType, ActionName);
        }

        public delegate void EventCardReaded(ConnectCardResponse response);

        public delegate DBConnectionStringResponse GetConnectionStringDelegate(string Name);

        /// <summary>
        /// Returns the first connected handler, or null when none is connected.
        /// </summary>
        public EventCardReaded GetReader()
        {
            return _events.Count == 0 ? null : _events[0];
        }

        /// <summary>
        /// Each call subscribes cardreaded to the readers again and appends the handler. Incoming
        /// reads only go to the most recently added handler, through RaiseCardReaded.
        /// </summary>
        public void CardReadersConnect(EventCardReaded cardread)
        {
            Hardware.CardReaders.Connect(cardreaded);
            _events.Add(cardread);
        }

        public void CardReadersDisConnect(EventCardReaded cardread)
        {
            Hardware.CardReaders.Disconnect(cardreaded);
            _events.Remove(cardread);
        }

        /// <summary>
        /// Marshals the read onto the application's invoke context before LerSerial resolves it.
        /// </summary>
        private void cardreaded(object sender, object card)
        {
            Invoke(new LerSerail(LerSerial), new object[] { sender, card });
        }

        /// <summary>
        /// Users with assigned fingerprints, cached. The list is reloaded when it is missing or
        /// when MioCompare.Dates, comparing the last load plus 15 minutes with the current time,
        /// returns a positive value. Assigning a value replaces the cache without changing the load
        /// time.
        /// </summary>
        public static UtilizadorList FPIS
        {
            get
            {
                if (_FPIS == null || MioCompare.Dates(_lastupdateFPIS.AddMinutes(15), DateTime.Now) > 0)
                {
                    _FPIS = new UtilizadorList(Database);
                    _FPIS.SelectAtribuidosFPI();
                    _lastupdateFPIS = DateTime.Now;
                }
                return _FPIS;
            }
            set
            {
                _FPIS = value;
            }
        }

        private delegate void LerSerail(object sender, object card);


        /// <summary>
        /// Resolves a raw read into a user and card under lercartaolock. The entity active on entry
        /// is captured and the principal entity is switched in for the lookup. Before every raise,
        /// the captured entity is restored.
        /// </summary>
        private void LerSerial(object sender, object card)
        {
            ConnectCardResponse resposta = new ConnectCardResponse();
            lock (lercartaolock)
            {
                if (Database.EntidadeActual == null && EntidadeList.GetAll().Count == 1)
                    Database.EntidadeActual = EntidadeList.GetAll().FirstOrDefault();
                Entidade ent = Database.EntidadeActual;
                MudarEntidadeSeNecessarioPrincipal();
                var fpArray = new byte[384];
                Card cardbase = null;
                Cartao ca = null;
                Utilizador ut = null;
                FPIList fps = new FPIList();
                Periferico per = (Periferico)sender;
                // For fingerprint readers, each user's template is tested in 384-byte slices, two
                // for each counted finger. For example, FingerPrintNumber 2 means offsets 0, 384,
                // 768 and 1152. The first match ends both loops.
                if (per != null && (per.Tipo == HardwareTipos.LeitorBiometrico || (per.Tipo == HardwareTipos.LeitorSerialBiometrico) || (per.Tipo == HardwareTipos.LeitorBiometricoCartao)))
                {
                    for (int i = 0; i < FPIS.Count; i++)
                    {
                        for (int j = 0; j < FPIS[i].FingerPrintNumber * 2; j++)
                        {
                            Array.Copy(FPIS[i].FingerPrint, j * 384, fpArray, 0, 384);
                            if (per.CompareFingerPrint(fpArray, ((Card)card).Serialbytes))
                            {
                                ut = FPIS[i];
                                resposta.Utilizador = FPIS[i];
                                break;
                            }
                        }
                        if (ut != null)
                            break;
                    }
                }
                else if ((per != null) && (per.Tipo == HardwareTipos.LeitorBIProgramaveis))
                {

                    // For programmable ID readers, the user is found by the BI value on the card,
                    // and no Cartao is looked up.
                    cardbase = ((Card)card);
                    Utilizador uten = Utilizador.GetByBi(Database, cardbase.BI);
                    if (uten != null)
                        resposta.Utilizador = uten;

                }
                else
                {
                    // Cards with HasSenha are passed on raw, with no user or card lookup, and the
                    // raise happens inside the lock.
                    if (((Card)card).HasSenha)
                    {
                        if (per != null)
                            resposta.periferico = per;
                        resposta.CardBase = ((Card)card);
                        MudarEntidade(ent);
                        RaiseCardReaded(resposta);
                        return;
                    }
                    else
                    {
                        cardbase = ((Card)card);
                        ca = new Cartao(Database);
                        if (cardbase.HasNumber)
                        {
                            // When the card number is a user ID, the user and that user's card are
                            // taken directly and raised at once. Other numbers are looked up as
                            // card numbers, and cards without a number fall back to the serial.
                            if (cardbase.UserID)
                            {
                                resposta.Utilizador = Utilizador.GetByID(MioConv.ToLong(cardbase.Number));
                                if (resposta.Utilizador != null)
                                    resposta.Cartao = resposta.Utilizador.Cartao;
                                if (per != null)
                                    resposta.periferico = per;
                                resposta.CardBase = cardbase;
                                if (cardbase != null)
                                    resposta.Manual = !cardbase.HasSerial;
                                MudarEntidade(ent);
                                RaiseCardReaded(resposta);
                                return;
                            }
                            ca.SelectByCardNumber(MioConv.ToLong(cardbase.Number));
                        }
                        else if (cardbase.HasSerial)
                            ca.SelectBySerial(cardbase.Serial);
                    }
                }
                // A card is only trusted as the source of the user when it is Activo and has a
                // user. Otherwise a user already found by fingerprint or BI supplies the card.
                // Manual is set when the read had no serial.
                resposta.Cartao = ca;
                if (ca != null && ca.Utilizador != null && ca.Estado == Types.Enums2.CartaoEstados.Activo)
                    resposta.Utilizador = ca.GetUtilizador();
                else if (resposta.Utilizador != null)
                    resposta.Cartao = resposta.Utilizador.Cartao;
                if (per != null)
                    resposta.periferico = per;
                resposta.CardBase = cardbase;

                if (cardbase != null)
                    resposta.Manual = !cardbase.HasSerial;

                MudarEntidade(ent);
            }
            RaiseCardReaded(resposta);
        }

        /// <summary>
        /// Tests every 384-byte slice of the candidate (fpn times 2 slices) against every stored
        /// slice of every FPIS user. It returns the ID of the first user matched, or 0 when none
        /// matches.
        /// </summary>
        public static long ExisteFPI(Byte[] fpi, int fpn, Periferico p)
        {
            var fpArray = new byte[384];
            var fpArray2 = new byte[384];
            for (int i2 = 0; i2 < fpn * 2; i2++)
            {
                Array.Copy(fpi, i2 * 384, fpArray2, 0, 384);
                for (int i = 0; i < FPIS.Count; i++)
                {
                    for (int j = 0; j < FPIS[i].FingerPrintNumber * 2; j++)
                    {
                        Array.Copy(FPIS[i].FingerPrint, j * 384, fpArray, 0, 384);
                        if (p.CompareFingerPrint(fpArray, fpArray2))
                        {
                            return FPIS[i].ID;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Only the most recently connected handler receives the response. With no handler
        /// connected, the read is dropped.
        /// </summary>
        public void RaiseCardReaded(ConnectCardResponse resp)
        {
            if (_events.Count > 0)
                _events[_events.Count - 1](resp);
        }

        public override string SysID
        {
            get { return Licenca.SYSID; }
        }

        public override string NomeRegisto
        {
            get
            {
                return Licenca.Nome;
            }
        }

        public bool IsLicencaApp
        {
            set { _Islicencaapp = value; }
        }

        /// <summary>
        /// Block checks are skipped when SetPassBlock was set or for the internal installation.
        /// Otherwise only the Brasil licence region enables them.
        /// </summary>
        public override bool VerificaBloqueados
        {
            get
            {
                if (_passBlock)
                    return false;
                if (MioApplication.IsQuabeLor)
                    return false;
                switch ((LicencaPaises)Licenca.Regiao)
                {
                    case LicencaPaises.Brasil:
                        return true;
                    default:
                        break;
                }
                return false;
            }

        }

        public static SecurityResult CheckSecurityLoginApplicacao(Operador op)
        {
            // Admin and internal operators pass without profile checks. This uses op, as do the
            // checks below.
            if (op.IsAdmin || op.IsQuabeLor)
                return SecurityResult.NewOk();
            //Aplicação
            ProfileActionList acts = new ProfileActionList(Database);
            // An operator with no profile actions, or none named after the application's
            // SecurityName, is refused. An entry with no Action attached is allowed. A disabled
            // action or a negative CanRun is refused.
            acts.SelectByOperador(op.ID);
            if (acts.Count == 0)
                return SecurityResult.Error(MioResources.OperadorNaoTemPermissao);
            var act = acts.Find(p => p.ActionName == MioApplicationBase.Instance.SecurityName);
            if (act == null)
                return SecurityResult.Error(MioResources.OperadorNaoTemPermissao);
            if (act.Action == null)
                return SecurityResult.NewOk();
            if (!act.Action.Disponivel)
                return SecurityResult.ErrorDisable(MioResources.EstaOperacaoNaoEstaDisponivel);
            if (act.CanRun < 0)
                return SecurityResult.Error(MioResources.OperadorNaoTemPermissao);
            return SecurityResult.NewOk();
        }
        /// <summary>
        /// Loaded once on first access and never refreshed by this class.
        /// </summary>
        public static EntidadeList Entidades
        {
            get
            {
                if (_EntidadeList != null)
                    return _EntidadeList;
                _EntidadeList = EntidadeList.GetAll();
                return _EntidadeList;
            }
        }

        /// <summary>
        /// Clears the cache so the next AnoLectivo read queries the active year again.
        /// </summary>
        public static void RefreshAnoLectivo()
        {
            _AnoLectivo = null;
        }
        public static AnoLectivo AnoLectivo
        {
            get
            {
                AnoLectivo ano;
                if (_AnoLectivo == null)
                {
                    // When no year is active and none exists, a default year is registered. This
                    // call still returns null, and the next read queries again.
                    _AnoLectivo = AnoLectivo.GetActivo();
                    if (_AnoLectivo == null)
                    {
                        AnoLectivoList anos = AnoLectivoList.SelectAll(Database);
                        if (anos.Count == 0)
                        {
                            AnoLectivo.RegistarPorDefeito();
                        }
                    }
                }
                ano = _AnoLectivo;
                return ano;
            }
            set
            {
                _AnoLectivo = value;
            }
        }
        public static long AnoLectivoID
        {
            get
            {
                if (AnoLectivo != null)
                    return AnoLectivo.ID;
                return 0;
            }
        }


        public static bool ExistemTerminaisOffline
        {
            get
            {
                if (_ExistemTerminaisOffline != null)
                    return _ExistemTerminaisOffline.Count != 0;
                _ExistemTerminaisOffline = BTerminalList.SelectAll(Database);
                return _ExistemTerminaisOffline.Count != 0;
            }
        }

        public static bool ExistemBiostation
        {
            get
            {
                // Checks the shared terminal cache for an entry of type 1, loading the cache first
                // if needed.
                if (_ExistemTerminaisOffline != null)
                    return _ExistemTerminaisOffline.IndexOfTipo(1) != -1;
                else
                {
                    _ExistemTerminaisOffline = BTerminalList.SelectAll(Database);
                    return _ExistemTerminaisOffline.IndexOfTipo(1) != -1;
                }
            }
        }
        /// <summary>
        /// Allows a null action, or an action without Action data when there is no operator or the
        /// operator has no user. Otherwise the action's CanRun value becomes the ActionType, with
        /// OnlyRead used when Action is missing.
        /// </summary>
        public static bool CheckSecurity(ProfileAction acc)
        {
            if (acc == null || (acc.Action == null && (SecurityNS.Securities.OperadorActual == null || SecurityNS.Securities.OperadorActual.refUtilizador == 0)))
                return true;
            return Instance.CheckSecurity(acc.Action == null ? ActionType.OnlyRead : (ActionType)acc.Action.CanRun, acc.ActionName).Ok;
        }

        /// <summary>
        /// Requires a non-null acc. An action without Action data is always allowed.
        /// </summary>
        public static bool CheckSecurity(ActionType actionType, ProfileAction acc)
        {
            if (acc.Action == null)
                return true;
            return Instance.CheckSecurity(actionType, acc.ActionName).Ok;
        }

        /// <summary>
        /// The finally block starts the updater whenever it was constructed, even if AutoUpdate
        /// threw. A failure before that is shown, logged and returns false.
        /// </summary>
        public override bool Update()
        {
            Sige3Updater updater = null;
            try
            {
                Log("Update base started");
                updater = new Sige3Updater(this);
                RaiseProgress(MioResources.strAutomaticUpdate);
                return updater.AutoUpdate();
            }
            catch (Exception e)
            {
                ShowError("Erro ao iniciar a atualização:" + e.ToString());
                Log("Erro ao iniciar a atualização:" + e.ToString(), EventLogEntryType.Error);
                return false;
            }
            finally
            {
                if (updater != null)
                    updater.Start();
            }
        }




        /// <summary>
        /// Read once from the database. Null or DBNull gives 0, and the value is cached for the
        /// life of the process.
        /// </summary>
        public static long EstabelecimentoID
        {
            get
            {
                if (!_EstabelecimentoID.HasValue)
                {
                    object obj = Database.PropertiesProvider.GetEntidadeBD();
                    long est = (obj == null || obj == DBNull.Value) ? 0 : (long)obj;
                    _EstabelecimentoID = est;
                }
                return _EstabelecimentoID.Value;
            }
        }


        public void SetPassBlock(bool  p)
        {
            _passBlock = p;
        }

        public override bool IsValidoHardware(string chave)
        {
            return TerminalRegistoList.IsTermonalOK(chave);
        }


        /// <summary>
        /// Appends a timestamped line to a per-day movements log beside the executable. The lock
        /// serializes writers, and write errors are ignored.
        /// </summary>
        public static void DebugMovimentos(string msg)
        {
            lock(lockdebug)
            {
                try
                { 
                    System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "movimentos" + DateTime.Now.ToString("yyyyMMdd") + ".log"), MioConv.GetDiaHoraMilisegundo() + " | " + msg + "\r\n");
                }
                catch
                { }
            }


        }

        /// <summary>
        /// When set, money-session charges go to log files instead of the database, to be replayed
        /// later by ProcessarCarregamentos.
        /// </summary>
        private static bool _FuncionaOffline = false;
        public static bool FuncionaOffline
        {
            get
            {
                return _FuncionaOffline;
            }
            set
            {
                _FuncionaOffline = value;
            }
        }
        public static object lockcarregamentos = new object();

        /// <summary>
        /// Online, the event is inserted straight away. Offline, the same line is appended both to
        /// a dated daily file, which is kept, and to the rolling carregalinha.log, which is
        /// replayed. Write errors are ignored.
        /// </summary>
        public static void GuardarCarregamentos(MoneySessionEvent msg)
        {
            if (!FuncionaOffline)
            {
                msg.Insert();
                return;
            }
            
           
            lock (lockcarregamentos)
            {
                try
                {
                    System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), DateTime.Now.ToString("dd-MM-yyyy") + "carregalinha.log"), MioConv.GetDiaHoraMilisegundo() + " | " + msg.refMoneySession.ToString() + " | " + msg.Descricao + " | " + msg.Moedas.ToString() + " | " + msg.Notas.ToString() + " | " + msg.Valor.ToString()+ "\r\n");
                    System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log"), MioConv.GetDiaHoraMilisegundo() + " | " + msg.refMoneySession.ToString() + " | " + msg.Descricao + " | " + msg.Moedas.ToString() + " | " + msg.Notas.ToString() + " | " + msg.Valor.ToString() + "\r\n");
                }
                catch
                { }
            }
        }


        /// <summary>
        /// Passes every line of carregalinha.log to MoneySession.Carrega under the shared lock and
        /// deletes the file only when the result is ok, so failed lines stay for a retry. Returns
        /// an error result when not offline or when the file is missing.
        /// </summary>
        public static ActionResult<Documento> ProcessarCarregamentos()
        {

            if (!FuncionaOffline)
                return ActionResult.New<Documento>(null, "Erro sem carregamento a  processar", true);

            lock (lockcarregamentos)
            {
                try
                {
                    if (File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log")))
                    {
                        var res = MoneySession.Carrega(File.ReadAllLines(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log")));
                        if (res.IsOk)
                        {
                            File.Delete(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log"));
                        }
                        return res;
                    }
                    return ActionResult.New<Documento>(null, "Erro sem carregamento a  processar", true);

                }
                catch
                {
                    return ActionResult.New<Documento>(null, "Erro a processar carregamento", false);
                }

            }
        }
        /// <summary>
        /// Returns the pending lines, or null when the file is missing or cannot be read.
        /// </summary>
        public static string[] LerCarregamento()
        {
            lock (lockcarregamentos)
            {
                try
                {
                    if (File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log")))
                    {
                        return File.ReadAllLines(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log"));
                    }
                    return null;

                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Offline only, writes a line with session ID, account, station name and user name to the
        /// same two files as the event overload, so event and session lines are mixed in the
        /// replayed file.
        /// </summary>
        internal static void GuardarCarregamentos(QuabeLor.Business.Hardware.Money.MoneySession sess)
        {
            if (!FuncionaOffline)
                return;

            lock (lockcarregamentos)
            {
                try
                {
                    System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), DateTime.Now.ToString("dd-MM-yyyy") + "carregalinha.log"), MioConv.GetDiaHoraMilisegundo() + " | " + sess.ID.ToString() + " | " + sess.ContaID.ToString() + " | " + MioApplication.PostoNome + " | " + sess.UtilizadorNome +"\r\n");
                    System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "carregalinha.log"), MioConv.GetDiaHoraMilisegundo() + " | " + sess.ID.ToString() + " | " + sess.ContaID.ToString() + " | " + MioApplication.PostoNome + " | " + sess.UtilizadorNome + "\r\n");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Requires an active entity, because EntidadeActual is dereferenced without a null check.
        /// </summary>
        public override string GetEntidadeActualIDToStr()
        {
            return Database.EntidadeActual.ID.ToString();
        }

        public override void SetEntidadeIfNull2()
        {
            SetEntidadeIfNull();
        }
    }
}
