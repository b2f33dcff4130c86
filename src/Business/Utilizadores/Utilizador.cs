/*
 * Models a person record of the school management system on top of the generated tblUtilizador
 * row. It adds lazily loaded related data, validation, and cascading save and delete. Most related
 * lists (cards, accounts, groups, classes, schedules, documents and more) are fetched on first
 * access and kept in private fields until a refresh method, CleanPointers or Select clears them.
 * Insert and Update run CanUpdate, fill defaults from application parameters, write the row, then
 * save the dependent school-year, filiation, custom and Multibanco records and make sure a normal
 * current account exists. A static photo list is shared by all instances, guarded by illock,
 * loaded once and then refreshed incrementally by change date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Copyright;
using QuabeLor.Types;
using QuabeLor.Applications;
using QuabeLor.Business.Feriados;
using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.ActivityLogs;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Entidades;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Utilizadores;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores.Suspensoes;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.CentroCustos;
using QuabeLor.Business.Images;
using QuabeLor.Business.Mensagens2;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.SIGAUtilizadores;
using QuabeLor.Business.Pontos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Ferias;
using QuabeLor.Business.Cartoes.Pedidos;
using QuabeLor.Utils;
using QuabeLor.Business.ArtigosApoio;
using QuabeLor.Sige3.ArtigosApoio;
using QuabeLor.Business.Utilizadores.Bus;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Vectores;
using QuabeLor.Business.CentroCustos;
using System.Collections;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Multibanco;



using QuabeLor;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Sige3.Utilizadores.Refeitorios;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Utilizadores.SaidasAutorizadas;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Strings;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.Imports;

using NLog;
using System.Drawing;
using QuabeLor.Business.Utilizadores.Contas;
using SIGEWebService;
using SIGEWebService.DataClasses;
using QuabeLor.Business.UtilizadorFiliacaos;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Business.ChamadaAcompanhantes;

namespace QuabeLor.Business.Utilizadores {
	#region Classe Utilizador
    /// <summary>
    /// These attributes name properties by string, so renaming any listed property leaves the
    /// attribute holding a name that no longer exists unless the string is edited as well.
    /// </summary>
    [BioInfo("deleted","Estado","Sexo","Processo","FingerPrint","FingerPrintNumber","Checksum1","Checksum2")]
    [System.Diagnostics.DebuggerDisplay("[{ID}] {Nome}")]
    [PersonalInfo(
        "Nome",
        "NomeCompleto",
        "Naturalidade",
        "Localidade",
        "Morada",
        "CodigoPostal",
        "CodigoPostalDesignacao",
        "BIValidade",
        "Nacionalidade",
        "EncEducacao",
        "Email",
        "TelCasa",
        "TelEmprego",
        "Processo",
        "Codigo",
        "WindowsUserName",
        "NContribuinte",
        "EmailUtilizador",
        "Estado")]
	public class Utilizador : QuabeLor.Data.Sige3.tblUtilizador, IMessageReceiver, ItblUtilizador, IUtilizador_WithEscalao2, IUtilizador_WithRefeicoes, IUtilizador_WithAcessos, IUtilizador_WithArtigosApoio, IUtilizador_WithBus {
        /// <summary>
        /// Caches the first class taken from Turmas; it is filled by the Turma getter or setter and
        /// is cleared by neither CleanPointers nor RefreshTurmas.
        /// </summary>
        private Turma _Turma;
        private UtilizadorTurmas _turmas;
        /// <summary>
        /// Falls back to the first group the first time GruposDefault is read and then keeps that
        /// choice, even if the group list is loaded again later.
        /// </summary>
        private Business.Utilizadores.Grupos.UtilizadorGrupo _GruposDefault;
        /// <summary>
        /// Stays null until Grupos or AddGroupToMemory fills it; GetGrupoList returns any non-null
        /// value here without querying.
        /// </summary>
        private Business.Utilizadores.Grupos.Utilizador_Grupos _grupos;
        private NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        #region Enums
        /// <summary>
        /// Outcome of the last CanUpdate or CanDelete, stored in Error and turned into text by
        /// ErrorMsg(Errors); none means the check passed. The explicit numbers keep each value
        /// fixed if members are reordered.
        /// </summary>
        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            ContaNull = 2,
            SaldoInsuficiente = 3,
            SaldoNotZero = 4,
            PerfilFeriasNull = 5,
            CodigoExists = 6,
            ProcessoExists = 7,
            PerfilEscalaoNull = 8,
            ValidadesBI = 9,
            DupBI = 10,
            TamanhoPinErrado = 11,
            GrupoNull = 12,
            TemMovimentos = 13,
            RefeitorioNull = 14,
            TamanhoNome = 15,
            TipoNull = 16,
            ImpossivelAlterarNif = 17,
            OperadoresInovarSIGE = 18,
        }
        #endregion Enums
        #region Static Members
        /// <summary>
        /// Year 1800 is a sentinel for never loaded; RefreshImageList compares against the same
        /// date to choose between a full LoadFotoList and an incremental update.
        /// </summary>
        private static DateTime LastImageListUpdate = new DateTime(1800, 1, 1);
        /// <summary>
        /// Photo cache shared by every instance. While it is null, GetImagem and GetImagemBmp read
        /// photos straight from the database instead of going through FindImagem.
        /// </summary>
        static private ImagemFotoList il = null; 
        /// <summary>
        /// Lock object taken from the shared list's SyncRoot; every read or write of il's contents
        /// in this class happens inside a lock on it.
        /// </summary>
        static public object illock { get { return ((System.Collections.ICollection)il).SyncRoot; } }       
        private UtilizadorClasse _UtilizadorClasse = null;
        private SIGAUtilizador _SIGAUtilizador = null;
        private Custom.CustomUtilizador _custom = null;
        private bool _customload = false;
        private UtilizadorAnoLectivo _UtilizadorAnoLectivo = null;
        private CartaoHistoricoList _HistoricoCartoes = null;
        private AcessoParqueList _listaparque = null;
        private EntidadeList _Entidades = null;
        private Establecimento _Establecimento = null;
        private AcessoRegraList _Regras = null;
        private AcessoRegraList _AcessGroups = null;
        /// <summary>
        /// An empty string means the joined rule names have not been built yet, so an empty result
        /// is rebuilt on every read.
        /// </summary>
        private string _accessGroupsToString = "";
        private AcessosAcompanhadosList _AdultosAutorizados = null;       
        /// <summary>
        /// Timestamp read and moved forward only by DT1.
        /// </summary>
        private static DateTime odt = MioTime.Now;
        #endregion Static Members

        /// <summary>
        /// Runs only when the gate parameter for calling all companions automatically is on. It
        /// loads this user's calls for the current date and sorts them by DataChamada. If the entry
        /// at the last index happened within TempoAcompanhantes seconds, it returns that entry's
        /// companion ID. In every other case it returns 0.
        /// </summary>
        public long ExisteChamadaAcompanhado()
        {
            if (MioApplication.SIGE.Porteiro.Params.ChamaTodosAcompanhadosAutomaticamente)
            {
                // The value is negated here and negated again in the comparison, so the test is
                // simply elapsed seconds <= TempoAcompanhantes. With 120 configured, a call 90
                // seconds old qualifies and one 150 seconds old does not.
                int timeout = -MioApplication.SIGE.Params.Acessos.TempoAcompanhantes;
                var ch = new ChamadaList(Sige3AppBase.Database);
                ch.SelectRowByUtilizadorData(this.ID, MioApplication.Now);
                ch.Sort("DataChamada");
                if (ch.Count > 0 && (Sige3AppBase.Now - ch[ch.Count - 1].DataChamada).TotalSeconds <= -timeout) {
                    return ch[ch.Count - 1].refAcompanhante;
                }
            }
            return 0;
        }

        #region SIGA
        /// <summary>
        /// True only when SIGA integration and selling through the SIGA account are both enabled
        /// and the linked SIGA record has a wallet and a non-empty IDSiga. GetSaldoPrioritario and
        /// GetContaPrioritaria use it to switch to the wallet balance or the SIGA account.
        /// </summary>
        public bool TemWalletSIGA
        {
            get
            {
                return MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva
                       && MioApplication.SIGE.Params.Integracoes.VendeProdutosPelaContaSIGA
                       && SIGA != null
                       && SIGA.TemWallet
                       && !string.IsNullOrEmpty(SIGA.IDSiga);
            }
        }
        #endregion SIGA

        #region Create From Reader
        /// <summary>
        /// Delegates the column reading to the base class and always reports success.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            base.InitFromReader(dr);
            return true;
        }
        #endregion Create From Reader
        #region Horarios e outros

        /// <summary>
        /// Returns any schedule already cached in _horario; otherwise it loads only the user's own
        /// rows into that same field. GetHorario shares this cache, so whichever of the two runs
        /// first decides what both return until RefreshHorarios or CleanPointers clears it.
        /// </summary>
        public Horarios.HorarioList GetHorarioProprio()//Horario de trabalho do professor
        {
            if (_horario != null)
                return _horario;

            Horarios.HorarioList list = new Horarios.HorarioList(Database);
            Horarios.HorarioList templist = new Horarios.HorarioList(Database);
            list.SelectByUtilizador(this);
            _horario = list;
            return _horario;
        }
        #endregion


        #region UtilizadorClasse
        /// <summary>
        /// Loaded by refUtilizadorClasse on first read. A null lookup result is not cached, so a
        /// missing class is queried again on every read.
        /// </summary>
        public UtilizadorClasse UtilizadorClasse
        {
            get
            {
                if (_UtilizadorClasse != null)
                    return _UtilizadorClasse;
                _UtilizadorClasse = UtilizadorClasse.GetByID(Sige3AppBase.Database, refUtilizadorClasse);
                return _UtilizadorClasse;
            }
        }
        #endregion
        #region Sige3

        #region RR001
        /// <summary>
        /// Looks up the SIGA record by user and keeps a found record. A null result is not kept, so
        /// the query repeats until a record exists. The SIGA property further down has its own
        /// cache and creates an unsaved record instead of returning null.
        /// </summary>
        public SIGAUtilizador SIGAUtilizador
        {
            get
            {
                if (_SIGAUtilizador != null)
                    return _SIGAUtilizador;
                _SIGAUtilizador = SIGAUtilizador.GetByrefUtilizador(Sige3AppBase.Database, this);
                return _SIGAUtilizador;
            }
        }

        #endregion RR001

        #region CustomTuning
        /// <summary>
        /// Appends a group to the in-memory list only, creating the list without a database load
        /// when it is still null. Because GetGrupoList returns any non-null _grupos, groups added
        /// this way before Grupos is first read replace the database load entirely.
        /// </summary>
        public void AddGroupToMemory(UtilizadorGrupo g)
        {
            if (_grupos == null) this._grupos = new Business.Utilizadores.Grupos.Utilizador_Grupos(this);
            this._grupos.Add(g);
        }
        #endregion
        #region Construtor
        /// <summary>
        /// Fills text fields with empty strings and dates with 1900-01-01, so a new object can be
        /// saved without null columns, and resets counters and references to 0.
        /// </summary>
        public Utilizador(Sige3Database db) : base(db)
        {
            this._grupos = null;
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.AcesoWeb = "";
            this.BI = "";
            this.BIArquivo = "";
            this.BIDataEmissao = new DateTime(1900, 1, 1);
            this.CodigoPostal = "";
            this.CodigoPostalExtencao = "";
            this.CodigoPostalDesignacao = "";
            this.DataNascimento = new DateTime(1900, 1, 1);
            this.Email = "";
            this.Empresa = "";
            this.EncEducacao = "";
            this.Localidade = "";
            this.Morada = "";
            this.Nacionalidade = "";
            this.Naturalidade = "";
            this.Nome = "";
            this.NomeCompleto = "";
            this.Pin = "";
            // Sexo is overwritten further down with MaleFemale, which is therefore the effective
            // default of a new user.
            this.Sexo = QuabeLor.Types.Enums2.Sexos.Female;
            this.TelCasa = ";";
            this.Telemovel = ";";
            this.TelEmprego = "";
            this.refTurno = 0;
            this.refFeriasPerfil = 0;
            this.ProlongamentosActive = false;
            this.ProlongamentoDefault = true;
            this.refProlongamento = 0;
            this.RefeicoesMultiplas = false;
            this.refRefeitorio = 0;
            this.DataIncricao = MioTime.Now;//nova regra, nao pode ser null

            this.Sexo = QuabeLor.Types.Enums2.Sexos.MaleFemale; // quando nao tem setdados do terminal, usava sempre o bit a 0, obrigando a ter um sexo valido
            // A blank filiation object is created here so the Filiacao getter can read its ID
            // without a null check; the stored record is loaded on first access.
            this._Filiacao = new UtilizadorFiliacao(db);
        }
        #endregion Construtor
        /// <summary>
        /// Application clock from Sige3AppBase rather than the local machine clock.
        /// </summary>
        public DateTime Now { get { return Sige3AppBase.Now; } }
        #region Loaders
        #endregion Loaders
        #region Estado

        /// <summary>
        /// Typed view of the stored integer; the cast does not check that the value is a defined
        /// EstadoNIF member.
        /// </summary>
        public EstadoNIF RegistoNIF
        {
            get { return (EstadoNIF)base.RegistoNIF; }
            set { base.RegistoNIF = (int)value; }
        }
        #endregion Estado
        #endregion Sige3
        /// <summary>
        /// Replaces the shared photo cache with an empty list and stamps the load time. With the
        /// tuning parameter on, a background thread then fills it page by page; otherwise photos
        /// enter the cache one by one as FindImagem misses.
        /// </summary>
        public static void LoadFotoList(Sige3Database db)
        {
            il = new ImagemFotoList(db);
            LastImageListUpdate = Sige3AppBase.Now;

            if (!MioApplication.Params.UsaTuning) return;

            // The thread receives the database as its start argument because LoadPagedFotoList
            // takes a single object parameter.
            System.Threading.Thread t = new System.Threading.Thread(LoadPagedFotoList);
            t.Start(db);
        }

        /// <summary>
        /// Loads user photos in pages numbered from 0, adding each page to il under the lock and
        /// pausing three seconds between pages. It stops after the first page whose count is not
        /// 100, so a final page of exactly 100 always triggers one more query that returns fewer.
        /// </summary>
        static void LoadPagedFotoList(object dbo)
        {
            int i = 0;
            Sige3Database db = dbo as Sige3Database;
            ImagemFotoList l = new ImagemFotoList(db);
            do
            {
                l = new ImagemFotoList(db);
                l.SelectByUtilizadoresTipo(QuabeLor.Types.Enums2.ImageTipos.Utilizador, i);
                lock (illock)
                {
                    il.AddRange(l);
                }
                i++;
                System.Threading.Thread.Sleep(3000);
            } while(l.Count==100);
        }

		#region SaldoPontos
		/// <summary>
		/// Asks the properties provider for the point balance on every read, so nothing is cached;
		/// a database null becomes 0.
		/// </summary>
		public int SaldoPontos
        {
            get
            {
                object o = Sige3AppBase.Database.PropertiesProvider.GetSaldoPontos(this.ID);
                if (o.GetType() == typeof(DBNull))
                    return 0;
                return (int)o;
            }
        }
		#endregion SaldoPontos
		#region Tipo
		/// <summary>
		/// Typed view of the stored type column; TipoAsInt below reads and writes the same value
		/// without the cast.
		/// </summary>
		public UtilizadorTipos Tipo
		{
			get { return (UtilizadorTipos)base.Tipo; }
			set { base.Tipo = (int)value; }
		}
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
		#endregion Tipo
		#region Estado
		/// <summary>
		/// Typed view of the stored state column; EstadoAsInt exposes the raw integer. Update
		/// reacts to Inactivo by clearing photo, fingerprint and cards.
		/// </summary>
		public UtilizadorEstados Estado
		{
			get { return (UtilizadorEstados)base.Estado; }
			set { base.Estado = (int)value; }
		}
        public int EstadoAsInt
        {
            get { return base.Estado; }
            set { base.Estado = value; }
        }
		#endregion Estado
		#region Custom
        public Custom.CustomUtilizador Custom
        {
            get { return GetCustom(); }
        }
        /// <summary>
        /// Loads the custom record once. When none exists, a new unsaved one bound to this ID is
        /// cached, so Custom does not return null from here. Insert sets its refUtilizador to the
        /// new ID, and Insert and Update save it with UpdateOrInsert.
        /// </summary>
        private Custom.CustomUtilizador GetCustom()
        {
            if (_custom != null)
                return _custom;

            Custom.CustomUtilizador c = QuabeLor.Business.Custom.CustomUtilizadorList.SelectByUtilizador(Database, this.ID);
            if (c == null)
            {
                _custom = new Custom.CustomUtilizador(Sige3AppBase.Database);
                _custom.refUtilizador = this.ID;
            }
            else
                _custom = c;

            return _custom;
        }
		#endregion Custom
        #region AnoLectivo
		
		/// <summary>
		/// Gets the UtilizadorAnoLectivo of the current user and activo year
		/// </summary>
		public UtilizadorAnoLectivo UtilizadorAnoLectivo
        {
            get { return GetUtilizadorAnoLectivo(); }
        }
        /// <summary>
        /// Caches the record for the active school year (Sige3AppBase.AnoLectivoID). When none
        /// exists, an unsaved record carrying only the year is cached; Insert or Update later sets
        /// refUtilizador and saves it.
        /// </summary>
        private UtilizadorAnoLectivo GetUtilizadorAnoLectivo() {
            if (_UtilizadorAnoLectivo != null) return _UtilizadorAnoLectivo;

            UtilizadorAnoLectivo ua = UtilizadorAnoLectivoList.SelectByUtilizadorAnoLectivo(Database, this.ID, Sige3AppBase.AnoLectivoID);
            if (ua == null) {
                _UtilizadorAnoLectivo = new UtilizadorAnoLectivo(Sige3AppBase.Database);
                _UtilizadorAnoLectivo.refAnoLectivo = Sige3AppBase.AnoLectivoID;
            }
            else
                _UtilizadorAnoLectivo = ua;
            return _UtilizadorAnoLectivo;
        }

        /// <summary>
        /// Looks up the record for any school year given by the caller. When none exists it returns
        /// a new unsaved record for that year.
        /// </summary>
        public UtilizadorAnoLectivo GetUtilizadorAnoLectivo(QuabeLor.Business.NotasFaltas.AnoLectivo anoLectivo) {
            UtilizadorAnoLectivo ua = UtilizadorAnoLectivoList.SelectByUtilizadorAnoLectivo(Database, this.ID, anoLectivo.ID);
            if (ua == null) {
                _UtilizadorAnoLectivo = new UtilizadorAnoLectivo(Sige3AppBase.Database);
                _UtilizadorAnoLectivo.refAnoLectivo = anoLectivo.ID;
            }
            return ua ?? _UtilizadorAnoLectivo;
        }

        /// <summary>
        /// Replaces the cached school-year record, so later reads of escalões, rules, establishment
        /// defaults and bus zone use the supplied object.
        /// </summary>
        public void ForceUtilizadorAnoLectivo(UtilizadorAnoLectivo ua)
        {
            _UtilizadorAnoLectivo = ua;
        }
		#endregion AnoLectivo
		#region HistoricoCartoes
		
		/// <summary>
		/// Historico de todos os cartões atribuidos a este utilizador
		/// </summary>
        public CartaoHistoricoList HistoricoCartoes
        {
            // Runs a fresh query on every read and overwrites _HistoricoCartoes, so the field is
            // never reused as a cache.
            get 
            {
                this._HistoricoCartoes = new CartaoHistoricoList(Database);
                this._HistoricoCartoes.SelectRowByUtilizador(this.ID);
                return this._HistoricoCartoes;
            }
        }
		#endregion HistoricoCartoes
		#region ListaParque
        /// <summary>
        /// Unpaid park passages, loaded once and kept for the life of the object; CleanPointers
        /// does not clear this list.
        /// </summary>
        public Business.ControloAcessos.AcessoParqueList ParquePorPagar
        {
            get 
            {
                if (_listaparque != null) return _listaparque;

                _listaparque = new Business.ControloAcessos.AcessoParqueList(Sige3AppBase.Database);
                _listaparque.SelectByUtilizadorNotPagas(this);
                return _listaparque;
            }
        }
		#endregion ListaParque
		#region Entidades
        public EntidadeList Entidades
        {
            get { return GetEntidadesList(); }
        }
        /// <summary>
        /// A null result from EntidadeList.GetByUser is not cached and is fetched again on the next
        /// read.
        /// </summary>
        private EntidadeList GetEntidadesList()
        {
            if (_Entidades != null)
                return _Entidades;

            _Entidades = EntidadeList.GetByUser(this);
            return _Entidades;
        }
		#endregion Entidades
		#region Establecimento

        #region Establecimento
        public Establecimento Establecimento
        {
            get { return GetEstablecimento(); }
        }
        /// <summary>
        /// Resolves the establishment from the school-year record's refEstabelecimento and caches
        /// it. Insert and Update clear this cache when the establishment may have changed.
        /// </summary>
        private Establecimento GetEstablecimento()
        {
            if (_Establecimento != null)
                return _Establecimento;

            _Establecimento = Establecimento.GetByID(this.UtilizadorAnoLectivo.refEstabelecimento);

            return _Establecimento;
        }

        #region EntidadeNome
        /// <summary>
        /// Empty string when no establishment is found.
        /// </summary>
        public string EntidadeNome
        {
            get
            {
                if (Establecimento == null)
                    return "";

                return Establecimento.Nome;
            }
        }
        #endregion EntidadeNome
        #endregion Establecimento
		#endregion Establecimento
        #region LastDocumeotnoDia
        /// <summary>
        /// Uses the local machine clock (DateTime.Now) rather than Sige3AppBase.Now to choose the
        /// day.
        /// </summary>
        public Documento LastDocumentoDia
        {
            get
            {
                return DocumentoList.GetLastDocumentoDia(this.Database, this, DateTime.Now);
            }
        }
        #endregion LastDocumeotnoDia
        #region Regras

        /// <summary>
        /// Todas as regras escolares do utilizador
        /// </summary>
        public AcessoRegraList Regras
        {
            get
            {
                return GetAcessoRegras();
            }
        }

        /// <summary>
        /// Builds the rule list once from the school-year settings (whether the school rule applies
        /// and which rule it is) and caches it. GetForcedRegras replaces this cache.
        /// </summary>
        public AcessoRegraList GetAcessoRegras()
        {
            if (_Regras == null)
            {
                _Regras = new AcessoRegraList(this);
                _Regras.SetRegraEscola(this.UtilizadorAnoLectivo.UsaAcessoEscolar, this.UtilizadorAnoLectivo.refAcessoRegraEscolar);
            }
            return _Regras;
        }

        /// <summary>
        /// Always rebuilds the list and adds the user's rules for the given access point and
        /// direction. It then overwrites _Regras, so a later Regras read returns this extended
        /// list.
        /// </summary>
        public AcessoRegraList GetForcedRegras(QuabeLor.Types.Enums2.AccessTypes io, AcessoPonto ponto)
        {
            _Regras = new AcessoRegraList(this);
            _Regras.SetRegraEscola(this.UtilizadorAnoLectivo.UsaAcessoEscolar, this.UtilizadorAnoLectivo.refAcessoRegraEscolar);
            _Regras.AddUtilizadorPontos(this, io, ponto);
            return _Regras;
        }
        /// <summary>
        /// Union of the access rules reached through the user's groups and those assigned to the
        /// user directly. Group rules come first, duplicates by rule ID are dropped, and links
        /// whose rule no longer loads are skipped. The union is built once and cached.
        /// </summary>
        public AcessoRegraList AcessGroups
        {
            get
            {
                if (_AcessGroups == null)
                {
                    AcessoRegraList accRegrs = new AcessoRegraList(Sige3AppBase.Database);

                    Business.ControloAcessos.AcessoRegraUtilizadorGrupoList acessRegrUserGroupList = AcessoRegraUtilizadorGrupoList.SelectRowByUtilizador(this);
                    foreach (Business.ControloAcessos.AcessoRegraUtilizadorGrupo p in acessRegrUserGroupList)
                    {
                        if (p.Regra == null)
                        {
                            continue;
                        }
                        if (accRegrs.IndexOfID(p.refAcessoRegra) < 0)
                            accRegrs.Add(p.Regra);
                    }

                    AcessoRegraUtilizadorList acessRegrUserList = AcessoRegraUtilizadorList.GetByUser(this);
                    foreach (Business.ControloAcessos.AcessoRegraUtilizador p in acessRegrUserList)
                    {
                        if (p.Regra == null)
                        {
                            continue;
                        }
                        if (accRegrs.IndexOfID(p.refAcessoRegra) < 0)
                            accRegrs.Add(p.Regra);
                    }
                    this._AcessGroups = accRegrs;
                }

                return this._AcessGroups;
            }
        }

        /// <summary>
        /// Finds the prepaid park entitlement that covers the given point and date. Links whose
        /// product is missing or not of type Parque are removed first. Entitlements without a day
        /// count are tried first; day-count ones are checked only when none matches, and they also
        /// need unused days. Returns null when nothing matches.
        /// </summary>
        public AcessoRegraUtilizador ParquePrePago(DateTime data, AcessoPonto ponto)
        {
            AcessoRegraUtilizadorList acessRegrUserList = AcessoRegraUtilizadorList.GetByUser(this);
            acessRegrUserList.RemoveAll(p => Produto.GetByID(p.refProduto) == null || Produto.GetByID(p.refProduto).Tipo != ProdutoTipos.Parque);
            foreach (AcessoRegraUtilizador p in acessRegrUserList)
            {
                // A DiasTotal above 0 marks a day-count entitlement, which is left for the second
                // loop.
                if (p.DiasTotal > 0)//pre-pago de dias
                    continue;

                if (p.Regra.AcessoPontos.IndexOfID(ponto.ID) == -1)
                    continue;

                // A match needs validity enabled and a start on or before the date, plus either no
                // active end date or an end on or after it. Only the date parts are compared, so
                // the whole end day counts.
                if (p.UtilizaValidade && p.ValidadeInicio.Date <= data.Date && !p.ValidadeFimActiva)
                    return p;
                else if (p.UtilizaValidade && p.ValidadeInicio.Date <= data.Date && p.ValidadeFim.Date >= data.Date)
                    return p;
            }
            foreach (AcessoRegraUtilizador p in acessRegrUserList)
            {
                if (p.DiasTotal == 0)
                    continue;

                if (p.Regra.AcessoPontos.IndexOfID(ponto.ID) == -1)
                    continue;

                // Example: DiasTotal 10 with DiasUsados 10 is used up and skipped, while 10 with 9
                // still qualifies.
                if (p.UtilizaValidade && p.ValidadeInicio.Date <= data.Date && !p.ValidadeFimActiva && p.DiasTotal > p.DiasUsados)
                    return p;
                else if (p.UtilizaValidade && p.ValidadeInicio.Date <= data.Date && p.ValidadeFim.Date >= data.Date && p.DiasTotal > p.DiasUsados)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Decides whether this user is sent to the given biometric terminal. In facial mode the
        /// provider's attendance check alone decides. Otherwise the rules and their profiles are
        /// scanned for one that reaches the terminal's access point; for non-V2 terminals a
        /// schedule-user row is revived or created as a side effect. A false answer also flags
        /// group access on that terminal as invalid. An exception is logged and returns false
        /// without that flag.
        /// </summary>
        public bool EnviaTerminal(BTerminal terminal)
        {
            try
            {
                if (terminal.Modo == QuabeLor.Hardware.CanCardModes.Facial)
                {
                    // A positive count from the provider means the user is valid for this
                    // terminal's point.
                    if ((int)Database.PropertiesProvider.UtilizadorTerminalAssiduidadeValido(terminal.AcessoPonto.ID, this.ID) > 0)
                    {
                        return true;
                    }
                    BUtilizadorTerminalInfo.SetGrupoAcessoValido(this, terminal, false);
                    return false;
                }
                foreach (AcessoRegra r in this.AcessGroups)
                {
                    // && binds tighter than ||. The rule is therefore skipped when it is a
                    // normal-level rule at a female-only point for a user who is not Female. It is
                    // also skipped when the point is male-only and the user is not Male, whatever
                    // the rule's level.
                    if (!(r.Nivel == QuabeLor.Types.Enums.NivelTipos.Normal &&
                             terminal.AcessoPonto.Tipo == AcessoPontoTipos.Feminino && this.Sexo != QuabeLor.Types.Enums2.Sexos.Female ||
                             terminal.AcessoPonto.Tipo == AcessoPontoTipos.Masculino && this.Sexo != QuabeLor.Types.Enums2.Sexos.Male))
                    {
                        foreach (AcessoRegraProfiles r_FaceP in r.Profiles)
                        {
                            QuabeLor.Business.Acessos.AcessoRegraElevadorProfilesList elevadores = QuabeLor.Business.Acessos.AcessoRegraElevadorProfilesList.GetByAcessoRegraProfile(r_FaceP.ID);
                            // Keeps only the elevator profiles that include this terminal's point;
                            // a terminal tied to an elevator needs at least one of them, or the
                            // profile is passed over.
                            elevadores.RemoveAll(delegate(QuabeLor.Business.Acessos.AcessoRegraElevadorProfiles p) { return !p.AcessoRegraProfiles.ContainsAcessoPonto(terminal.AcessoPonto); });
                            if (terminal.AcessoPonto.Elevador != null && elevadores.Count == 0)
                                continue;
                            // TransfereTodosAcessos sends the user even when the profile does not
                            // list the terminal's point.
                            if (terminal.TransfereTodosAcessos || r_FaceP.ContainsAcessoPonto(terminal.AcessoPonto))
                            {
                                if (!terminal.IsV2)
                                {
                                    // Deleted rows are included so a previously removed
                                    // schedule-user link is revived rather than duplicated.
                                    BScheduleUserList su = BScheduleUserList.GetByUtilizadorHorarioIncludingDeleteds(ID, terminal.ID, r_FaceP.ID);
                                    // An active link already exists, so nothing needs writing.
                                    BScheduleUser ok = su.Find(p => p.deleted == Deleteds.NotDeleted);
                                    if (ok != null)
                                        return true;

                                    BScheduleUser selectableuser;
                                    if (su.Count > 0)
                                        selectableuser = su[0];
                                    else
                                    {//vai buscar dos horarios que transporta
                                        // With no earlier link, the terminal's schedule for the
                                        // profile's time profile is used. If the terminal has
                                        // none, this profile cannot be sent and the search goes
                                        // on.
                                        BSchedule s = BScheduleList.GetByPerfilHorario(Sige3AppBase.Database, terminal.ID, r_FaceP.refAcessoRegraTimeProfile);
                                        if (s == null)
                                            continue;
                                        selectableuser = new BScheduleUser(Sige3AppBase.Database);
                                        selectableuser.DataInicio = new DateTime(1900, 1, 1);
                                        selectableuser.DataFim = new DateTime(1900, 1, 1);
                                        selectableuser.refBioTerminal = terminal.ID;
                                        selectableuser.refSchedule = s.ID;
                                        selectableuser.refUtilizador = this.ID;
                                    }
                                    // Revives a deleted link or activates the new one, then saves
                                    // it before reporting success.
                                    selectableuser.deleted = Deleteds.NotDeleted;
                                    selectableuser.UpdateOrInsert();
                                }
                                return true;
                            }
                        }
                    }
                }
                BUtilizadorTerminalInfo.SetGrupoAcessoValido(this, terminal, false);
                return false;
            }
            catch (Exception e)
            {
                MioApplicationBase.Log("utilizador | EnviaTerminal | " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// String das regras escolares de utilizador para impressoes em formularios e listagens
        /// </summary>
        public string AccessGroupsToString
        {
            get
            {
                if (_accessGroupsToString != "")
                    return _accessGroupsToString;

                // Each name is followed by " | " and the last two characters are then removed:
                // rules A and B give "A | B | " and then "A | B ".
                foreach (AcessoRegra r in this.AcessGroups)
                    _accessGroupsToString += r.Nome + " | ";
                if (_accessGroupsToString.Length > 0)
                    _accessGroupsToString = _accessGroupsToString.Remove(_accessGroupsToString.Length - 2);

                return _accessGroupsToString;
            }
        }

        /// <summary>
        /// Metodo utilizado para inicializar a string do utilizador caso ainda nao tenha sido
        /// </summary>
        public void SetAccessGroupsToString()
        {
            // Same build as the AccessGroupsToString getter, run only to fill the field without
            // returning it.
            if (_accessGroupsToString != "")
                return;

            foreach (AcessoRegra r in this.AcessGroups)
                _accessGroupsToString += r.Nome + " | ";
            if (_accessGroupsToString.Length > 0)
                _accessGroupsToString = _accessGroupsToString.Remove(_accessGroupsToString.Length - 2);
        }
        #endregion Regras
        #region AdultosAutorizados
        /// <summary>
        /// Lista de accompanhados por um adulto autorizado
        /// </summary>
        public AcessosAcompanhadosList AdultosAutorizados
        {
            get { return GetAdultosAutorizados(); }
        }
        /// <summary>
        /// Loads once the adults authorised for this user; Parentesco, Parentescos and
        /// ExistePassagemCartaoAcompanhante all read this cached list.
        /// </summary>
        private AcessosAcompanhadosList GetAdultosAutorizados()
        {
            if (_AdultosAutorizados != null)
                return _AdultosAutorizados;
            _AdultosAutorizados = new AcessosAcompanhadosList(Database);
            _AdultosAutorizados.SelectByUtilizadorAcompanhado(this);
            return _AdultosAutorizados;
        }

        /// <summary>
        /// Searches the child's authorised-adult list for an entry whose companion is this user and
        /// returns its relationship name. Returns an empty string when the child is null or this
        /// user is not listed.
        /// </summary>
        public string Parentesco(Utilizador filho)
        {
            if (filho == null)
                return "";
            for (int i = 0; i < filho.AdultosAutorizados.Count; i++)
            {
                if (filho.AdultosAutorizados[i].refUtilizadorAcompanhante == this.ID)
                    return filho.AdultosAutorizados[i].ParentescoNome;
            }
            return "";
        }

        public string Parentescos
        {
            get
            {
                // Comma-joined relationship names of every authorised adult, in list order: two
                // entries named X and Y give "X,Y".
                if (this.AdultosAutorizados.Count == 0)
                    return "";
                string s = "";
                for (int i = 0; i < this.AdultosAutorizados.Count; i++)
                {
                    if (s != "")
                        s += ",";
                    s += this.AdultosAutorizados[i].ParentescoNome;
                }
                return s;
            }
        }
        #endregion AdultosAutorizados

        /// <summary>
        /// Bus used by BusDentroQuantidade and LastParagem; it stays 0 until a caller sets it.
        /// </summary>
        public long _busID = 0;
        public long BusID
        {
            get { return _busID; }
            set { _busID = value; }
        }

        public string BusDentroQuantidadeStr
        {
            get { return this.BusDentroQuantidade.ToString(); }
        }

        public long BusDentroQuantidade
        {
            get { return GetBusUtilizadoresDentro(BusID); }
        }

        /// <summary>
        /// Asks the provider for the bus occupancy tied to this user and bus; null or database null
        /// becomes 0. The unboxing cast succeeds only if the provider returns a boxed long.
        /// </summary>
        public long GetBusUtilizadoresDentro(long BusID)
        {
            object lotacao = Database.PropertiesProvider.LotacaoBusByUtilizadorBus(this.ID, BusID);
            if (lotacao == null || lotacao.GetType() == typeof(DBNull))
                return 0;
            return (long)lotacao;
        }

        public long LastParagem
        {
            get { return GetLastParagem(BusID); }
        }
        /// <summary>
        /// Same pattern for the last stop: null or database null gives 0, and a non-long result
        /// makes the cast throw.
        /// </summary>
        private long GetLastParagem(long BusID)
        {
            object paragem = Database.PropertiesProvider.GetLastParagemByUtilizadorBus(this.ID, BusID);
            if (paragem == null || paragem.GetType() == typeof(DBNull))
                return 0;
            return (long)paragem;
        }

        #region Business
        
        private UtilizadorBusiness _business = null;
        public UtilizadorBusiness Business
        {
            get { return (UtilizadorBusiness)GetBusiness(); }
        }
        /// <summary>
        /// Creates the helper on first use; CleanPointers drops it so the next call builds a new
        /// one.
        /// </summary>
        public UtilizadorBusinessBase GetBusiness()
        {
            if (this._business == null)
                this._business = new UtilizadorBusiness(this);
            return this._business;
        }
        #endregion Business
        #region Bus

        private UtilizadorBus _bus;

        /// <summary>
        /// Same lazy pattern for the bus helper, which CleanPointers also drops.
        /// </summary>
        public UtilizadorBusBase GetBus()
        {
            if (_bus == null)
                _bus = new UtilizadorBus(this);
            return _bus;
        }

        private BusZona _zona;

        /// <summary>
        /// Loads the zone by refBusZona, which lives on the school-year record. The cached zone is
        /// not refreshed when refBusZona changes later.
        /// </summary>
        public BusZona GetZona()
        {
            if (_zona == null)
            {
                _zona = new BusZona(Database);
                _zona.Select(this.refBusZona);
            }
            return _zona;
        }

        #region CartaoPedido
        private CartaoPedidoLinha _cartaoPedido = null;
        public CartaoPedidoLinha CartaoPedido
        {
            get { return GetCartaoPedido(); }
        }
        /// <summary>
        /// Drops the cached request so the next read queries the pending lines again.
        /// </summary>
        public void CartaoPedidoRefresh() {
            _cartaoPedido = null;
        }
        /// <summary>
        /// Takes the last pending card request line returned for the user. With none pending, an
        /// empty unsaved line is cached so HasCardRequest can test its ID against 0.
        /// </summary>
        private CartaoPedidoLinha GetCartaoPedido()
        {
            if (_cartaoPedido == null)
            {
                CartaoPedidoLinhaList pl = new CartaoPedidoLinhaList(Database);
                pl.SelectPendenteByUtilizador(this);
                if (pl.Count > 0)
                    _cartaoPedido = pl[pl.Count - 1];
                else
                    _cartaoPedido = new CartaoPedidoLinha(this.Database);
            }
            return _cartaoPedido;
        }
        #endregion CartaoPedido
        #region HasCardRequest
        public bool HasCardRequest
        {
            get
            {
                return GetHasCardRequest();
            }
            // Any assignment only clears the cached request; the value given is ignored.
            set
            {
                _cartaoPedido = null;
            }
        }
        private bool GetHasCardRequest()
        {
            return (CartaoPedido.CartaoPedidoLinhaID != 0);
        }
        #endregion HasCardRequest

        /// <summary>
        /// Negative limits are ignored silently and the previous value stays.
        /// </summary>
        public override decimal LimiteDiario
        {
            get { return base.LimiteDiario; }
            set { if (value >= 0) base.LimiteDiario = value; }
        }

        /// <summary>
        /// Negative process numbers are ignored and the previous value stays. Zero is accepted and
        /// elsewhere means no process (ProcessoAsStr, utilizadorProcessoExists).
        /// </summary>
        public override long Processo
        {
            get { return base.Processo; }
            set { if (value >= 0) base.Processo = value; }
        }

        /// <summary>
        /// Alias for the primary key UtilizadorID; 0 marks an unsaved user throughout this class.
        /// </summary>
        public long ID
        {
            get { return this.UtilizadorID; }
            set { this.UtilizadorID = value; }
        }

        /// <summary>
        /// Visitor flag kept in memory only. When true, CanUpdate skips the holiday-profile check
        /// and IsGrupoVisitante returns true.
        /// </summary>
        private bool _isVisitante;
        protected internal bool IsVisitante
        {
            get { return _isVisitante; }
            set { _isVisitante = value; }
        }

        /// <summary>
        /// Builds a new helper on every read; unlike GetBus it is not cached.
        /// </summary>
        public Business.Utilizadores.Bus.Bus Bus
        {
            get
            {
                return new Business.Utilizadores.Bus.Bus(this);
            }
        }
        #endregion Bus
		#region Pontos
		PontosUtilizadorList _Pontos;
		/// <summary>
		/// Loaded once and not cleared by CleanPointers.
		/// </summary>
		public PontosUtilizadorList Pontos
        {
            get
            {
                if (this._Pontos == null)
                {
                    this._Pontos = new PontosUtilizadorList(this.Database);
                    this._Pontos.SelectByUtilizador(this);
                }
                return this._Pontos;
            }
        }
		#endregion Pontos
		#region Foto
        /// <summary>
        /// A refImagem of 0 means the user has no photo.
        /// </summary>
        public bool HasFoto
        {
            get { return refImagem != 0; }
        }

        public Images.Imagem Imagem
        {
            get
            {
                return GetImagem();
            }
            set { SetImagem(value); }
        }
        private Imagem _imagem = null;
        /// <summary>
        /// Returns the cached image, or null when refImagem is 0. Without the shared cache it
        /// selects the whole image row. With the cache, only Foto is filled from FindImagem, so the
        /// other image fields keep their defaults.
        /// </summary>
        private Imagem GetImagem()
        {
            if (_imagem != null)
                return _imagem;
            if (refImagem == 0)
                return null;
            _imagem = new Imagem(Database);
            if (il == null)
            {
                _imagem.Select(refImagem);
                return _imagem;
            }

            _imagem.Foto = FindImagem(refImagem);
            return _imagem;
        }
        /// <summary>
        /// Refreshes the shared cache, then looks the photo up by ID. A miss is fetched from the
        /// database and appended, so the next lookup hits. Returns null when the photo does not
        /// exist.
        /// </summary>
        private ImagemFoto FindImagem(long p)
        {
            RefreshImageList();
            int index;
            lock (illock)
            {
                index = il.IndexOfID(p);
            }
            if (index == -1)
            {
                ImagemFoto l = ImagemFoto.GetByID(Sige3AppBase.Database, p);
                if (l == null)
                    return null;
                lock (illock)
                {
                    il.Add(l);
                }
                return l;
            }
            else
                lock (illock)
                {
                    return il[index];
                }
        }

        /// <summary>
        /// On first use it runs a full LoadFotoList. Afterwards it fetches only the user photos
        /// changed since LastImageListUpdate and moves the stamp to now. Cached entries with the
        /// same ImagemID are replaced and new ones are appended.
        /// </summary>
        private void RefreshImageList()
        {
            DateTime def = new DateTime(1800, 1, 1);
            bool found = false;
            if (LastImageListUpdate == def)
            {
                LoadFotoList(Database);
            }
            else
            {
                ImagemFotoList l = new ImagemFotoList(Sige3AppBase.Database);
                l.SelectUpdatesByTipo(QuabeLor.Types.Enums2.ImageTipos.Utilizador, LastImageListUpdate);
                LastImageListUpdate = Sige3AppBase.Now;
                if (l.Count == 0)
                    return;
                for (int i = 0; i < l.Count; i++)
                {
                    long r;
                    found = false;
                    lock (illock)
                    {
                        r = il.IndexOfID(l[i].ImagemID);
                    }
                    if (r != -1)
                    {
                        lock (illock)
                        {
                            il[(int)r] = l[i];
                        }
                        found = true;
                    }
                    if (!found)
                    {
                        lock (illock)
                        {
                            il.Add(l[i]);
                        }
                    }
                }
            }
        }
		#endregion Foto
        #region GetDisciplinas
        /// <summary>
        /// Without class schedules, the user's own subjects are loaded. With them, each class's
        /// subjects are selected into process and appended to the result in class order.
        /// </summary>
        public Business.Disciplinas.DisciplinaList GetDisciplinas()
        {
            Business.Disciplinas.DisciplinaList process = new Business.Disciplinas.DisciplinaList(Database);
            Business.Disciplinas.DisciplinaList list = new Business.Disciplinas.DisciplinaList(Database);

            if (!this.UtilizadorAnoLectivo.UsaHorarioTurma)
                list.SelectByUtilizador(this);
            else
                for (int i = 0; i < this.Turmas.Count; i++)
                {
                    // Each pass reuses the scratch list process for the next class before
                    // appending it to list.
                    process.SelectByTurma(this.Turmas[i]);
                    list.AddRange(process);
                }
            return list;
        }
        #endregion GetDisciplinas
        #region Imagem
        /// <summary>
        /// Keeps refImagem in step with the assigned image: null sets it to 0, otherwise it takes
        /// the image's ID.
        /// </summary>
        private void SetImagem(Imagem value)
        {
            _imagem = value;
            if (_imagem == null)
                refImagem = 0;
            else
                refImagem = _imagem.ImagemID;
        }
		#endregion Imagem
        #region SaldoInicial
        /// <summary>
        /// Gets or creates the account of the given type and writes the negated amount as its
        /// plan's opening balance: Valor 20 is stored as -20.
        /// </summary>
        public void SetSaldoInicial(bool TransStart, ContaTipos Tipo, Decimal Valor)
        {
            UtilizadorConta conta = GetForcedConta(Tipo);
            conta.Plano.SetSaldoInicial(TransStart, Sige3AppBase.Now, -Valor);
        }
        #endregion SaldoInicial

        #region ImagemBmp
        private Bitmap bmp;
        public System.Drawing.Bitmap ImagemBmp
        {
            get { return GetImagemBmp(); }
        }
        /// <summary>
        /// Returns a clone so the caller gets its own bitmap, which the caller disposes. Any
        /// exception yields null.
        /// </summary>
        private System.Drawing.Bitmap GetImagemBmp()
        {
            try {
                // Without the shared cache the clone comes from the Imagem property. With the
                // cache, the photo comes from FindImagem and a new Imagem wrapping it replaces
                // _imagem.
                if (il == null)
                {
                    if (this.Imagem == null || Imagem.Image == null) return null;
                    return Imagem.Image.Clone() as Bitmap;
                }
                ImagemFoto i = FindImagem(this.refImagem);
                if (i == null)
                    return null;
                _imagem = new Imagem(Sige3AppBase.Database);
                _imagem.Foto = i;
                return i.Image.Clone() as Bitmap;
            } catch { return null; }
        }
        /// <summary>
        /// Measures the time since odt and moves odt to the current time.
        /// </summary>
        public static void DT1(string s)
        {
            TimeSpan dt = MioTime.Now.Subtract(odt);
            odt = MioTime.Now;
        }
        #endregion ImagemBmp

        #region Cartoes
        #region GetCartao
        public Business.Cartoes.Cartao Cartao
        {
            get { return GetCartao(); }
        }
        /// <summary>
        /// First card in the Normal state, in list order, or null when there is none; reads the
        /// cached Cartoes list.
        /// </summary>
        private Business.Cartoes.Cartao GetCartao()
        {
            if (this.Cartoes == null || this.Cartoes.Count == 0)
                return null;

            for (int i = 0; i < this.Cartoes.Count; i++)
                if (this.Cartoes[i].Estado == QuabeLor.Types.Enums2.CartaoEstados.Normal)
                    return this.Cartoes[i];

            return null;
        }
        #endregion GetCartao
        private CartaoList _cartoes = null;
        /// <summary>
        /// Drops the cached card list; CartoesRefresh does the same.
        /// </summary>
        public void CartaoRefresh()
        {
            this._cartoes = null;
        }
        /// <summary>
        /// Returns 0 when no Normal card exists.
        /// </summary>
        public long CardNumber
        {
            get
            {
                if (Cartao == null)
                    return 0;
                return Cartao.CardNumber;
            }
        }

        /// <summary>
        /// Picks the card number to export. In DuplaTecnologia mode only cards of the requested
        /// technology are queried. In every other mode, the current card is used if it is Normal,
        /// active and not auto-blocked; otherwise the first card GetNormalOUBloqueado returns is
        /// used. Returns 0 when no card qualifies.
        /// </summary>
        public long GetCardNumberByTecnologiaToExport(QuabeLor.Types.Enums.CartaoTipoTecnologia tecnologia)
        {
            if (MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.CartoesAssociados)
            {
                if (Cartao != null && Cartao.IsNormal && Cartao.IsActivo && !Cartao.AutoBlock)
                    return Cartao.CardNumber;
                else
                {
                    var card = this.Cartoes.GetNormalOUBloqueado();
                    if (card == null)
                        return 0;
                    else
                        return card.CardNumber;
                }
            }
            else if (MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.DuplaTecnologia)
            {
                // Queries cards of this technology directly instead of using the cached list, so
                // the result always reflects the database.
                var cardlist = new CartaoList(Sige3AppBase.Database);
                cardlist.SelectByUtilizadorTipoTecnologia((int)tecnologia, this.ID);
                var card = cardlist.GetNormalOUBloqueado();
                if (card == null) return 0;
                return card.CardNumber;
            }
            else
            {
                if (Cartao != null && Cartao.IsNormal && Cartao.IsActivo && !Cartao.AutoBlock)
                    return Cartao.CardNumber;
                else
                {
                    var card = this.Cartoes.GetNormalOUBloqueado();
                    if (card == null)
                        return 0;
                    else
                        return card.CardNumber;
                }
            }
        }

        public string CardNumberAsStr
        {
            get
            {
                if (Cartao == null)
                    return "";
                return Cartao.CardNumber.ToString();
            }
        }

        /// <summary>
        /// Empty string when Processo is 0.
        /// </summary>
        public string ProcessoAsStr
        {
            get
            {
                if (Processo == 0)
                    return "";
                return Processo.ToString();
            }
        }
        /// <summary>
        /// Permite obter a lista de cartões em estado Normal com um número de série válido (8 ou mais caracteres)
        /// </summary>
        public Business.Cartoes.CartaoList CartoesComSerial
        {
            // Keeps cards in the Normal state whose serial has at least 8 characters; a
            // 7-character serial is dropped.
            get
            {
                CartaoList cl = GetCartoes();
                cl.RemoveAll(p => string.IsNullOrEmpty(p.Serial) || p.Serial.Length < 8 || p.Estado != QuabeLor.Types.Enums2.CartaoEstados.Normal);
                return cl;
            }
        }
        public Business.Cartoes.CartaoList Cartoes
        {
            get { return GetCartoes(); }
            set { this._cartoes = value; }
        }
        /// <summary>
        /// Replaces the cached card list with an empty one; for ID 0, GetCartoes ignores the cache
        /// anyway.
        /// </summary>
        public void InitEmptyCartaoList()
        {
            this._cartoes = new CartaoList(Sige3AppBase.Database);
        }
        /// <summary>
        /// An unsaved user (ID 0) gets a new empty list each time, which is not cached. Otherwise
        /// the list is loaded once and kept until CartaoRefresh, CartoesRefresh, CleanPointers,
        /// SetCartoes or the setter replaces it.
        /// </summary>
        private Business.Cartoes.CartaoList GetCartoes()
        {
            if (this.ID == 0)
                return new CartaoList(Database);
            if (this._cartoes != null)
                return this._cartoes;
            this._cartoes = new CartaoList(Database);
            this._cartoes.SelectByUtilizador(this);
            return this._cartoes;
        }
        /// <summary>
        /// Elimina o array de todos os cartões.
        /// </summary>
        public void CartoesRefresh()
        {
            this._cartoes = null;
        }
        private CartaoList _cartoesActivos = null;
        public Business.Cartoes.CartaoList CartoesActivos
        {
            get { return GetCartoesActivos(); }
            set { this._cartoesActivos = value; }
        }
        /// <summary>
        /// Builds a new list of the Normal-state cards on every read.
        /// </summary>
        private Business.Cartoes.CartaoList GetCartoesActivos()
        {
            CartaoList al = new CartaoList(Sige3AppBase.Database);
            for (int i = 0; i < this.Cartoes.Count; i++)
            {
                if (this.Cartoes[i].Estado == QuabeLor.Types.Enums2.CartaoEstados.Normal)
                    al.Add(this.Cartoes[i]);
            }

            return al;
        }
        #endregion Cartoes
        #region MBReferencia
        private MBReferencia _Referencia = null;
        public MBReferencia MBReferencia
        {
            get { return GetMBReferenciaList(); }
        }
        /// <summary>
        /// A null lookup is not cached, so users without a reference query again on each read;
        /// UpdateReferencia relies on this null to create one.
        /// </summary>
        private MBReferencia GetMBReferenciaList()
        {
            if (_Referencia != null)
                return _Referencia;

            _Referencia = MBReferenciaList.SelectByUtilizador(Database, this.ID);
            return _Referencia;
        }
        #endregion MBReferencia

		#region Grupos

        public Business.Utilizadores.Grupos.Utilizador_Grupos Grupos
        {
            get { return GetGrupoList(); }
            set { this._grupos = value; }
        }

        public UtilizadorGrupo PrimeiroGrupo
        {
            // Null when the user has no groups.
            get { return this.Grupos.Count == 0 ? null : this.Grupos[0]; }
        }

        /// <summary>
        /// Loads once and strips null entries. AddGroupToMemory and the setter can supply the list
        /// instead of this load.
        /// </summary>
        private Business.Utilizadores.Grupos.Utilizador_Grupos GetGrupoList()
        {
            if (_grupos != null)
                return _grupos;
            _grupos = new Business.Utilizadores.Grupos.Utilizador_Grupos(this);
            _grupos.SelectByUtilizador(this);
            //retirar nulls
            _grupos.RemoveAll(delegate(QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo p) { return p == null; });
            return _grupos;
        }

        /// <summary>
        /// Agrupamento default
        /// </summary>
        public Business.Utilizadores.Grupos.UtilizadorGrupo GruposDefault
        {
            get
            {
                if (_GruposDefault == null)
                    _GruposDefault = this.PrimeiroGrupo;
                // Returns the remembered default group, which may be null when the user had no
                // groups at first read.
                return _GruposDefault;
            }
            set
            {
                this._GruposDefault = value;
            }
        }
        public string GrupoNome
        {
            get { return GetGrupoNome(); }
        }
        /// <summary>
        /// Joins the group names with "/": groups A and B give "A/B". Empty when there are none.
        /// </summary>
        private string GetGrupoNome()
        {
            if (this.Grupos == null || this.Grupos.Count == 0)
                return "";
            string res = "";
            for (int i = 0; i < this.Grupos.Count; i++)
            {
                if (this.Grupos[i] != null)
                {
                    if (res != "")
                        res += "/";
                    res += this.Grupos[i].Nome;
                }
            }
            return res;
        }
        #endregion Grupos
        #region Mensagens
        /// <summary>
        /// Each message method runs a new query and returns a fresh list; none of them is cached.
        /// </summary>
        public MensagemDestinoList GetMensagens()
        {
            MensagemDestinoList dl = new MensagemDestinoList(Database);
            dl.SelectByDestinatario(this);
            return dl;
        }
        /// <summary>
        /// Obtem a lista de todas as mensagens que o utilizador enviou
        /// </summary>
        /// <returns></returns>
        public MensagemOrigemList GetMensagensEnviadas()
        {
            MensagemOrigemList ol = new MensagemOrigemList(Database);
            ol.SelectEnviadasByRemetente(this.ID);
            return ol;
        }

        public MensagemDestinoList GetMensagensLeituraObrigatoria()
        {
            MensagemDestinoList ml = new MensagemDestinoList(Database);
            ml.SelectByDestinatarioLeituraObrigatoria(this.ID);
            return ml;
        }

        public MensagemDestinoList GetMensagensNovas()
        {
            MensagemDestinoList ml = new MensagemDestinoList(Database);
            ml.SelectByDestinatarioNovaMensagem(this.ID);
            return ml;
        }
        #endregion Mensagens
		#region Turmas

        public UtilizadorTurmas Turmas
        {
            get { return GetTurmas(); }
            set { this._turmas = value; }
        }
        /// <summary>
        /// Loads the user's classes once. RefreshTurmas reloads them; CleanPointers leaves them
        /// alone.
        /// </summary>
        private UtilizadorTurmas GetTurmas()
        {
            if (this._turmas != null)
                return this._turmas;
            this._turmas = new UtilizadorTurmas(this.Database, this);
            this._turmas.SelectByUtilizador(this);
            return this._turmas;
        }
        /// <summary>
        /// Clears and reloads immediately, so the query runs now rather than on next read.
        /// </summary>
        public void RefreshTurmas()
        {
            this._turmas = null;
            GetTurmas();
        }

        public string TurmaNome
        {
            get { return GetTurmaNome(); }
        }
        /// <summary>
        /// NomeAno of the first class, followed by "..." when the user has more than one class;
        /// empty when there are none.
        /// </summary>
        private string GetTurmaNome()
        {
            if (this.Turma == null)
                return "";

            string s = this.Turma.NomeAno;

            if (this.Turmas.Count > 1)
                s += "...";
            return s;
        }
        #endregion Turmas
        #region Turma
        /// <summary>
        /// Gets the first turma
        /// </summary>
        public Turma Turma
        {
            get
            {
                if (_Turma != null)
                    return _Turma;
                _Turma = GetTurma();
                return _Turma;
            }
            set { _Turma = value; }
        }
        /// <summary>
        /// First class in loaded order, or null when there are none.
        /// </summary>
        private Business.Turmas.Turma GetTurma()
        {
            if (this.Turmas.Count == 0)
                return null;
            return this.Turmas[0];
        }
        #endregion Turma

		#region Contas

        /// <summary>
        /// Separate caches, one per filter. _contaList drops inactive accounts and substituted
        /// plans; _contaCInativaList keeps inactive ones; the ByTipo caches remember the type they
        /// were built for; _contaListForcedByTipo holds every account unfiltered.
        /// </summary>
        private UtilizadorContaList _contaList;
        private UtilizadorContaList _contaCInativaList;
        private UtilizadorContaList _contaListByTipo;
        private ContaTipos? _contaListByTipoTipo;
        private UtilizadorContaList _contaListByTipoExclude;
        private ContaTipos? _contaListByTipoExcludeTipo;
        private UtilizadorContaList _contaListForcedByTipo;
        private UtilizadorConta _conta;

        public UtilizadorContaList ContaForcedList
        {
            get { return GetContaForcedList(); }
            set { this._contaListForcedByTipo = value; }
        }
        /// <summary>
        /// Unfiltered account list, loaded once. GetContaForced and EnsureContaForcedBySectorTipo
        /// search it, so they can return inactive or substituted accounts.
        /// </summary>
        public UtilizadorContaList GetContaForcedList()
        {
            if (this._contaListForcedByTipo != null)
                return this._contaListForcedByTipo;
            UtilizadorContaList contaList = new UtilizadorContaList(Database);
            contaList.SelectByUtilizador(this);
            this._contaListForcedByTipo = contaList;
            return this._contaListForcedByTipo;
        }



        public UtilizadorContaList ContaList
        {
            get { return GetContaList(); }
            set { this._contaList = value; }
        }
        /// <summary>
        /// Loads the accounts once. It walks backwards so removals do not shift unvisited items,
        /// and removes each account that has a plan and is inactive or has a substituted plan.
        /// Accounts without a plan stay.
        /// </summary>
        public UtilizadorContaList GetContaList()
        {
            if (this._contaList != null)
                return this._contaList;
            UtilizadorContaList contaList = new UtilizadorContaList(Database);
            contaList.SelectByUtilizador(this);
            for (int i = contaList.Count - 1; i >= 0; i--)
            {
                if (contaList[i].Plano != null && (contaList[i].Estado == EstadoContaTipos.Inactiva || contaList[i].Plano.Substituida))
//                Despeja as contas inativas e que o planos estão substituidos	( para usar na PesquisaContasList)
                {
                    contaList.RemoveAt(i);                    
                }
            }
            this._contaList = contaList;
            return this._contaList;
        }
        
        /// <summary>
        /// Returns the largest spendable balance (SaldoInv) among accounts that are not blocked and
        /// whose type has an active plan for the product; 0 when none qualifies. For the normal
        /// account with a SIGA wallet, the stored wallet balance is used instead, and only if it
        /// beats the best so far. Example: accounts holding 5 and 12 give 12.
        /// </summary>
        public Decimal GetSaldoPrioritario(Produto produto, List<ContaTipos> tiposBloqueados = null)
        {
            decimal mR = 0;
            foreach (var c in this.ContaList)
            {
                if (tiposBloqueados != null)
                {
                    if (tiposBloqueados.Contains(c.Tipo))
                    {
                        continue;
                    }
                }

                if (c.SaldoInv >= mR && produto.GetPlanoAtivo(c.Tipo))
                {
                    if (c.Tipo == ContaTipos.NormalUtilizador && TemWalletSIGA)
                    {
                        var w = SIGAUtilizador.SaldoGuardado(this);

                        if (w > mR)
                        {
                            mR = w;
                        }
                    }
                    else
                    {
                        mR = c.SaldoInv;
                    }
                }
            }
            return mR;
        }

        /// <summary>
        /// Chooses, among prioritised accounts that are not blocked, have an active plan for the
        /// product and hold at least the total, the one with the lowest ContaPrioridade. Starting
        /// at 1000 means a priority of 1000 or more never wins. If nothing is picked, the
        /// placeholder's Tipo stays none and the normal account is used.
        /// </summary>
        public UtilizadorConta GetContaPrioritaria(decimal total, Produto produto, List<ContaTipos> tipoContaBloqueadas = null)
        {
            int prior = 1000;
            UtilizadorConta cc = new UtilizadorConta(this.Database);
            foreach (UtilizadorConta conta in this.ContaList)
            {
                if (tipoContaBloqueadas != null && tipoContaBloqueadas.Contains(conta.Tipo))//bloqueia certos tipos de contas
                { }
                else if (conta.IsPrioritaria() && produto.GetPlanoAtivo(conta.Tipo) && conta.ContaPrioridade() < prior && conta.SaldoInv >= total)
                {
                    prior = conta.ContaPrioridade();
                    cc = conta;
                }
            }
            // Example: total 10 with a priority account holding 8 picks nothing, so the normal
            // account is returned. If that holds 6 and TemWalletSIGA is true, the SIGA account is
            // returned instead.
            if (cc.Tipo == ContaTipos.none)
                cc = this.Conta;

            if (cc.Tipo == ContaTipos.NormalUtilizador && TemWalletSIGA && total > cc.SaldoInv)
                cc = this.GetContaSIGA();

            return cc;
        }

        public UtilizadorContaList ContaCInativaList
        {
            get { return GetContaCInativaList(); }
            set { this._contaCInativaList = value; }
        }
        /// <summary>
        /// Keeps inactive accounts but drops substituted plans. The cache is shared with
        /// GetContaListIncludingInativas, so whichever runs first fills it for both.
        /// </summary>
        public UtilizadorContaList GetContaCInativaList()
        {
            if (this._contaCInativaList != null)
                return this._contaCInativaList;
            UtilizadorContaList contaList = new UtilizadorContaList(Database);
            contaList.SelectByUtilizador(this);
            for (int i = contaList.Count - 1; i >= 0; i--)
            {
                if (contaList[i].Plano != null && contaList[i].Plano.Substituida)//Utilizado na Plano_NewSaldo
                {
                    contaList.RemoveAt(i);                    
                }
            }
            this._contaCInativaList = contaList;
            return this._contaCInativaList;
        }
        
        public UtilizadorContaList GetContaListIncludingInativas()
        {
            if (this._contaCInativaList != null)
                return this._contaCInativaList;
            UtilizadorContaList contaList = new UtilizadorContaList(Database);
            contaList.SelectByUtilizador(this);
            for (int i = contaList.Count - 1; i >= 0; i--)
            {
                if (contaList[i].Plano != null && contaList[i].Plano.Substituida)
                {
                    contaList.RemoveAt(i);                    
                }
            }
            this._contaCInativaList = contaList;
            return this._contaCInativaList;
        }
        /// <summary>
        /// Reuses the cached list only for the type it was built for; GetContaListByTipoExcludeSubstituidas
        /// keeps its own.
        /// </summary>
        public UtilizadorContaList GetContaListByTipo(ContaTipos tipo)
        {
            // Example: after building for type Livros, a call for SMS rebuilds and overwrites the
            // cache, and the next Livros call rebuilds again.
            if (this._contaListByTipo != null && this._contaListByTipoTipo == tipo)
                return this._contaListByTipo;
            UtilizadorContaList contaList = new UtilizadorContaList(Database);
            contaList.SelectByUtilizador(this);
            for (int i = contaList.Count - 1; i >= 0; i--)
            {
                // Drops accounts of other types, inactive accounts and accounts whose plan is
                // substituted.
                if (contaList[i].Tipo != tipo || contaList[i].Estado == EstadoContaTipos.Inactiva || contaList[i].Plano.Substituida)
                {
                    contaList.RemoveAt(i);                    
                }
            }
            this._contaListByTipo = contaList;
            this._contaListByTipoTipo = tipo;
            return this._contaListByTipo;
        }

        /// <summary>
        /// Keeps inactive accounts of the type but drops substituted plans. Because the test starts
        /// with Plano != null, an account without a plan stays whatever its type.
        /// </summary>
        public UtilizadorContaList GetContaListByTipoExcludeSubstituidas(ContaTipos tipo)
        {
            if (this._contaListByTipoExclude != null && this._contaListByTipoExcludeTipo == tipo)
                return this._contaListByTipoExclude;
            UtilizadorContaList contaList = new UtilizadorContaList(Database);
            contaList.SelectByUtilizador(this);
            for (int i = contaList.Count - 1; i >= 0; i--)
            {
                if (contaList[i].Plano != null && (contaList[i].Tipo != tipo || contaList[i].Plano.Substituida))
                {
                    contaList.RemoveAt(i);                    
                }
            }
            this._contaListByTipoExclude = contaList;
            this._contaListByTipoExcludeTipo = tipo;
            return this._contaListByTipoExclude;
        }

        #region Conta
        public UtilizadorConta Conta
        {
            get { return GetConta(); }
            set { this._conta = value; }
        }
        /// <summary>
        /// Caches the normal account, which GetConta(NormalUtilizador) creates when it is missing.
        /// </summary>
        public UtilizadorConta GetConta()
        {
            if (this._conta != null)
                return this._conta;
            this._conta = GetConta(ContaTipos.NormalUtilizador);
            return this._conta;
        }

        public UtilizadorConta GetContaSIGA()
        {
            return GetConta(ContaTipos.SIGA);
        }

        /// <summary>
        /// Returns the active account of the type from ContaList. Only the normal type is created
        /// when missing; other types return null.
        /// </summary>
        public UtilizadorConta GetConta(ContaTipos tipo)
        {
            UtilizadorConta result = this.ContaList.GetByTipo(tipo);
            if (result == null && tipo == ContaTipos.NormalUtilizador)
            {
                result = EnsureContaBySectorTipo(ContaTipos.NormalUtilizador);
            }
            return result;
        }

        /// <summary>
        /// Searches the list that includes inactive accounts. An inactive match is switched to
        /// Activa and saved at once, so it can take movements.
        /// </summary>
        public UtilizadorConta GetContaCInativa(ContaTipos tipo)
        {
            UtilizadorConta result = this.ContaCInativaList.GetByTipo(tipo);
            if (result == null && tipo == ContaTipos.NormalUtilizador)
            {
                result = EnsureContaBySectorTipo(ContaTipos.NormalUtilizador);
            }
            //Reactivar a conta para poder movimentar do utilizador
            if (result != null && result.Estado == EstadoContaTipos.Inactiva)
            {
                result.Estado = EstadoContaTipos.Activa;
                result.Update();
            }
            return result;
        }

        /// <summary>
        /// When ContaList has no account of the type, creates a plan named after the user, adds the
        /// new account to the cached list so repeated calls reuse it, and inserts it.
        /// </summary>
        public UtilizadorConta EnsureContaBySectorTipo(ContaTipos tipo)
        {
            UtilizadorConta result = this.ContaList.GetByTipo(tipo);
            if (result == null)
            {
                result = new UtilizadorConta(Sige3AppBase.Database);
                result.Utilizador = this;
                result.Plano = NewPlanoCC(tipo, this.Nome);
                result.Tipo = tipo;
                this.ContaList.Add(result);
                result.Insert();
            }
            return result;
        }

        #endregion Conta
        



        #region ContaAdiatamentosUtilizadores
        public Plano ContaAdiatamentosUtilizadores
        {
            // Read from installation parameters; nothing here is specific to this user.
            get { return MioApplication.SIGE.Params.AdiatamentosUtilizadores; }
        }
        #endregion ContaAdiatamentosUtilizadores
        #endregion Contas
        #region Vector
        private VectorCusto _vector = null;

        public VectorCusto Vector
        {
            get
            {
                return GetVector();
            }
        }

        /// <summary>
        /// Loads the cost vector by refVector. When it cannot be selected, a new vector is inserted
        /// and its ID stored in refVector. The user is then saved through the full Update, which
        /// also runs validation and every dependent save.
        /// </summary>
        public VectorCusto GetVector()
        {
            if (_vector != null)
                return _vector;
            _vector = new VectorCusto(Database);
            if (!_vector.Select(refVector))
                _vector = null;
            if (_vector == null)
            {
                _vector = new VectorCusto(Database);
                refVector = _vector.Insert();
                Update();
            }

            return _vector;
        }

        /// <summary>
        /// The date is not used; the current vector is returned.
        /// </summary>
        public VectorCusto GetVector(DateTime data)
        {
            return this.Vector;
        }

        public void VectorRefresh()
        {
            _vector = null;
        }

        private UtilizadorVectorList _vectorBase = null;
        public UtilizadorVectorList VectorBase
        {
            get { return GetVectorBase(); }
        }
        /// <summary>
        /// Loaded once and dropped by CleanPointers.
        /// </summary>
        private UtilizadorVectorList GetVectorBase()
        {
            if (this._vectorBase != null)
                return this._vectorBase;
            this._vectorBase = new UtilizadorVectorList(Database);
            this._vectorBase.SelectByUtilizador(this);
            return this._vectorBase;
        }
        #endregion Vector
        #region Avencas
        private UtilizadorAvencaList _avencas;
        public UtilizadorAvencaList Avencas
        {
            get { return GetAvencas(); }
        }
        private UtilizadorAvencaList GetAvencas()
        {
            if (_avencas != null)
                return _avencas;
            _avencas = new UtilizadorAvencaList(Database);
            _avencas.SelectByUtilizador(this);
            return _avencas;
        }
        #endregion Avencas
        #region Escaloes
        private Utilizador_Escalao2 _escaloes = null;
        public Utilizador_Escalao2 Escaloes
        {
            get { return (Utilizador_Escalao2)GetEscaloes(); }
            set { this._escaloes = value; }
        }
        /// <summary>
        /// Creates the escalão helper once. The setters of refEscalao, refEscalao2 and of the
        /// principal and alternative escalão call ClearPointers on it, so it resolves again from
        /// the school-year record.
        /// </summary>
        public IUtilizador_Escacaloes2Base GetEscaloes()
        {
            if (this._escaloes == null)
                this._escaloes = new Utilizador_Escalao2(this);
            return this._escaloes;
        }

        /// <summary>
        /// Stored on the school-year record, not on the user row, so Update saves it through
        /// UtilizadorAnoLectivo.UpdateOrInsert.
        /// </summary>
        public long refEscalao
        {
            get { return this.UtilizadorAnoLectivo.refEscalao; }
            set { this.UtilizadorAnoLectivo.refEscalao = value; this.Escaloes.ClearPointers(); }
        }
        public long refEscalao2
        {
            get { return this.UtilizadorAnoLectivo.refEscalao2; }
            set { this.UtilizadorAnoLectivo.refEscalao2 = value; this.Escaloes.ClearPointers(); }
        }

        public dbEscalao EscalaoPrincipal
        {
            get
            {
                return this.Escaloes.GetEscalaoPrincipal();
            }
            set
            {
                // Null clears the reference to 0; ClearPointers then runs twice, once in the
                // refEscalao setter and once here.
                if (value == null)
                    refEscalao = 0;
                else
                    refEscalao = value.ID;
                this.Escaloes.ClearPointers();
            }
        }

        public dbEscalao EscalaoAlternativo
        {
            get
            {
                return this.Escaloes.GetEscalaoAlternativo();
            }
            set
            {
                if (value == null)
                    refEscalao2 = 0;
                else
                    refEscalao2 = value.ID;
                this.Escaloes.ClearPointers();
            }
        }

        public string EscalaoNome
        {
            get
            {
                // "---" when no principal escalão is resolved; Escalao2Nome does the same for the
                // alternative.
                if (EscalaoPrincipal == null)
                {
                    return "---";
                }
                return EscalaoPrincipal.Nome;
            }
        }

        public string Escalao2Nome
        {
            get
            {
                if (EscalaoAlternativo == null)
                    return "---";
                return EscalaoAlternativo.Nome;
            }
        }

        public ItblEscalaoProduto GetEscalaoProduto()
        {
            return this.Escaloes.GetEscalaoProduto();
        }

        public ItblEscalaoRefeicao GetEscalaoRefeicao(DateTime dt)
        {
            return this.Escaloes.GetEscalaoRefeicao(dt);
        }

        #endregion Escaloes
        #region Refeicoes

        Utilizador_Refeicoes _refeicoes = null;
        public Utilizador_Refeicoes Refeicoes
        {
            get { return this.GetRefeicoes(); }
        }
        /// <summary>
        /// Creates the meals helper on first use. Passing a card later rebuilds it only if the
        /// cached helper has no card, so a helper built with a card keeps that card.
        /// </summary>
        public Utilizador_Refeicoes GetRefeicoes(Cartoes.Cartao cartao = null)
        {
            if (this._refeicoes == null) this._refeicoes = new Utilizador_Refeicoes(this, cartao);
            if (cartao != null && this._refeicoes.Cartao==null) this._refeicoes = new Utilizador_Refeicoes(this, cartao);
            return this._refeicoes;
        }

        #region TipoCartoesSuportados

        public QuabeLor.Types.Enums2.Sexos Sexo
        {
            get { return GetSexo(); }
            set { SetSexo(value); }
        }
        QuabeLor.Types.Enums2.Sexos sexo;

        /// <summary>
        /// Reads straight from the stored column.
        /// </summary>
        QuabeLor.Types.Enums2.Sexos GetSexo()
        {
            return (QuabeLor.Types.Enums2.Sexos)base.Sexo;
        }

        void SetSexo(QuabeLor.Types.Enums2.Sexos value)
        {
            this.sexo = value;
            base.Sexo = (int)value;
        }

        public int SexoAsInt
        {
            get { return (int)this.Sexo; }
            set { this.Sexo = (QuabeLor.Types.Enums2.Sexos)value; }
        }

        #endregion TipoCartoesSuportados
        #region Turno
        Business.Produtos.Refeicoes.ProdTurno _turno = null;
        public ProdTurno Turno
        {
            get { return GetTurno(); }
            set { SetTurno(value); }
        }

        /// <summary>
        /// A failed select leaves the cache null, so the next read tries again; setting refTurno
        /// also clears the cache.
        /// </summary>
        ProdTurno GetTurno()
        {
            if (_turno != null) return _turno;
            _turno = new ProdTurno(base.Database);
            if (!_turno.Select(refTurno)) _turno = null;
            return _turno;
        }

        void SetTurno(ProdTurno value)
        {
            if (value == null) refTurno = 0;
            else refTurno = value.ProdTurnoID;
        }

        public override long refTurno
        {
            get { return base.refTurno; }
            set { base.refTurno = value; this._turno = null; }
        }
        #endregion Turno
        /// <summary>
        /// Loads meals ready for consumption for this user, date, period and product, then keeps
        /// only those whose refeitório is in the given list.
        /// </summary>
        public IRefeicaoList1 GetRefeicoesConsumir(Business.Refeicoes.ItblRefeicaoPeriodo periodo, Business.Refeicoes.ItblRefeitorioList refeitorios, Business.ItblProduto produto, DateTime data)
        {
            var list = RefeicaoList.GetForConsumo(this.ID, data, 0, periodo.ID, produto.ID);
            list.RemoveAll(p => !refeitorios.Contains(p.refRefeitorio));
            return list;
        }

        #endregion Refeicoes
        #region Suspensoes

        UtilizadorSuspensaoList _suspensoes = null;
        public UtilizadorSuspensaoList Suspensoes
        {
            get { return GetSuspensoes(); }
        }
        /// <summary>
        /// Cached until CleanPointers; IsSuspenso queries afresh instead of using this list.
        /// </summary>
        private UtilizadorSuspensaoList GetSuspensoes()
        {
            if (this._suspensoes != null) return this._suspensoes;
            this._suspensoes = new UtilizadorSuspensaoList(Database);
            this._suspensoes.SelectByUtilizador(this);
            return this._suspensoes;
        }

        #endregion Suspensoes
        #region SaidasAutorizadas
        UtilizadorSaidaAutorizadaList _saidasAutorizadas = null;
        public UtilizadorSaidaAutorizadaList SaidasAutorizadas
        {
            get { return GetSaidasAutorizadas(); }
        }
        private UtilizadorSaidaAutorizadaList GetSaidasAutorizadas()
        {
            if (this._saidasAutorizadas != null) return this._saidasAutorizadas;
            this._saidasAutorizadas = new UtilizadorSaidaAutorizadaList(Database);
            this._saidasAutorizadas.SelectByUtilizador(this);
            return this._saidasAutorizadas;
        }
        #endregion SaidasAutorizadas
        #region Ferias
        private FeriasPerfil _ferias = null;
        public FeriasPerfil Ferias
        {
            get { return GetFerias(); }
            set { SetFerias(value); }
        }
        /// <summary>
        /// A failed select keeps null. The refFeriasPerfil setter clears the cache, and the Ferias
        /// setter goes through it.
        /// </summary>
        private FeriasPerfil GetFerias()
        {
            if (_ferias != null) return _ferias;
            _ferias = new FeriasPerfil(Database);
            if (!_ferias.Select(refFeriasPerfil)) _ferias = null;
            return _ferias;
        }
        private void SetFerias(FeriasPerfil value)
        {
            if (value == null) refFeriasPerfil = 0;
            else refFeriasPerfil = value.FeriasPerfilID;
        }
        public List<DatePeriod> GetFeriasAsPeriodList()
        {
            return this.Ferias.AsListOfDatePeriod();
        }
        public override long refFeriasPerfil
        {
            get
            {
                return base.refFeriasPerfil;
            }
            set
            {
                base.refFeriasPerfil = value;
                _ferias = null;
            }
        }
        #endregion Ferias
        #region Clientes

        TerceiroList _clientes = null;
        public TerceiroList Clientes
        {
            get { return GetClientes(); }
        }
        /// <summary>
        /// Third parties linked to this user, loaded once; UpdateCliente writes to this list's
        /// single entry.
        /// </summary>
        private TerceiroList GetClientes()
        {
            if (_clientes != null) return _clientes;
            _clientes = new TerceiroList(Database);
            _clientes.SelectRowByUtilizador(this.UtilizadorID);
            return _clientes;
        }
        #endregion Clientes
        #region Dependentes

        TerceiroDependenteList _dependentes = null;
        public TerceiroDependenteList Dependentes
        {
            get { return GetDependentes(); }
        }
        private TerceiroDependenteList GetDependentes()
        {
            if (_dependentes != null) return _dependentes;
            _dependentes = new TerceiroDependenteList(Database);
            _dependentes.SelectByUtilizador(this);
            return _dependentes;
        }
        /// <summary>
        /// Drops the cached dependants so refTerceiro and TerceiroCodigo read them again.
        /// </summary>
        public void DependentesRefresh()
        {
            this._dependentes = null;
        }
        /// <summary>
        /// Obtem o ID do cliente associado ao utilizador
        /// </summary>
        public long refTerceiro
        {
            get { return GetTerceiroID(); }
        }
        /// <summary>
        /// ID of the first dependant's third party, or 0 when there are no dependants or the first
        /// has none.
        /// </summary>
        private long GetTerceiroID()
        {
            if (this.Dependentes == null)
                return 0;
            if (this.Dependentes.Count == 0)
                return 0;
            if (this.Dependentes[0].Terceiro == null)
                return 0;
            return this.Dependentes[0].Terceiro.ID;
        }

        public string TerceiroCodigo
        {
            get { return GetTerceiroCodigo(); }
        }

        /// <summary>
        /// Comma-joined codes of each dependant's third party: codes C1 and C2 give "C1,C2".
        /// </summary>
        private string GetTerceiroCodigo()
        {
            if (this.Dependentes == null)
                return "";
            if (this.Dependentes.Count == 0)
                return "";
            string inicio = "";
            for (int i = 0; i < this.Dependentes.Count; i++)
            {
                if (!string.IsNullOrEmpty(inicio))
                    inicio += ",";
                inicio += this.Dependentes[i].Terceiro.Codigo;
            }
            return inicio;
        }
        #endregion Dependentes
        #region Documentos

        DocumentoList _documentos = null;

        public DocumentoList Documentos
        {
            get { return GetDocumentos(); }
        }

        private DocumentoList GetDocumentos()
        {
            if (_documentos != null) return _documentos;
            _documentos = new DocumentoList(Database);
            _documentos.SelectByUtilizador(this);
            return _documentos;
        }
        #endregion Documentos
        #region Horario
        Horarios.HorarioList _horario = null;
        public Horarios.HorarioList Horario
        {
            get { return GetHorario(); }
        }
        /// <summary>
        /// Builds and caches the schedule. Teachers get their teaching schedule. Other users get
        /// their classes' schedules when UsaHorarioTurma is set, or their own rows otherwise,
        /// followed by extra-activity lines and extended-stay lines. RefreshHorarios and
        /// CleanPointers drop the cache; GetHorarioProprio shares it.
        /// </summary>
        public Horarios.HorarioList GetHorario()
        {
            if (_horario != null)
                return _horario;
            if (this.IsTipo(UtilizadorTipos.professor))//professor
            {
                _horario = Horarios.HorarioList.SelectByProfessor(this);
                return _horario;
            }
            Horarios.HorarioList list = new Horarios.HorarioList(Database);
            Horarios.HorarioList templist = new Horarios.HorarioList(Database);
            if (this.UtilizadorAnoLectivo.UsaHorarioTurma)
            {
                for (int i = 0; i < this.Turmas.Count; i++)
                {
                    templist.SelectByTurma(this.Turmas[i]);
                    for (int j = 0; j < templist.Count; j++)
                        list.Add(templist[j]);
                }
            }
            else
                list.SelectByUtilizador(this);
            AddLinhasActividade(list);
            AddLinhasProlongamento(list);
            _horario = list;
            return _horario;
        }

        public void RefreshHorarios()
        {
            _horario = null;
        }

        /// <summary>
        /// Turns each extra activity of the user into a schedule line whose subject name and
        /// acronym carry an "AE - " prefix. A fixed text stands in when the activity is missing.
        /// </summary>
        private void AddLinhasActividade(Horarios.HorarioList list)
        {
            ActividadeTurmaHorarios.ActividadeTurmaHorarioList al = ActividadeTurmaHorarios.ActividadeTurmaHorarioList.GetByUser(this);
            foreach (Business.ActividadeTurmaHorarios.ActividadeTurmaHorario th in al)
            {
                Horarios.Horario h = new QuabeLor.Business.Utilizadores.Horarios.Horario(Sige3AppBase.Database);
                h.DiaDaSemanaAsInt = th.DiaSemana;
                QuabeLor.Business.Disciplinas.Disciplina d = new Business.Disciplinas.Disciplina(Sige3AppBase.Database);

                if (th.Actividade != null)
                {
                    d.Nome = "AE - " + th.Actividade.Nome;
                    d.Sigla = "AE - " + th.Actividade.Nome;
                }
                else
                {
                    d.Nome = "AE - Actividade sem nome";
                    d.Sigla = "AE - Actividade sem nome";
                }

                h.Disciplina = d;
                // The start moves 59 seconds later while the end keeps the activity's own time.
                h.Inicio = th.HoraInicio.AddSeconds(59);
                h.Fim = th.HoraFim;
                h.Utilizador = this;
                list.Add(h);
            }
        }

        /// <summary>
        /// Adds one line per day of the current Monday-to-Sunday week on which the user has an
        /// extended-stay meal. Each line is placed after the last lesson of that weekday and
        /// snapped to the configured start hour.
        /// </summary>
        private void AddLinhasProlongamento(Horarios.HorarioList list)
        {
            DateTime now = DateTime.Today;
            int weekday = (int)now.DayOfWeek;
            // DayOfWeek counts Sunday as 0, so today minus weekday is the previous Sunday and one
            // day later is Monday; on a Wednesday this is two days back. On a Sunday that Monday
            // would be tomorrow, so a week is subtracted to keep the week that is ending.
            DateTime mondaythisweek = now.AddDays(-weekday);
            DateTime monday = mondaythisweek.AddDays(1);
            if (weekday == 0) //agora é sunday
                monday = monday.AddDays(-7); //vamos fazer a lista desde a semana de que passou

            List<DateTime> dias = new List<DateTime>();

            for (DateTime r = monday; r <= monday.AddDays(6); r = r.AddDays(1))
            {
                dias.Add(r);
            }

            RefeicaoList pp = new RefeicaoList(Sige3AppBase.Database);
            string discilplina = "";
            foreach (DateTime s in dias)
            {
                // bh starts at midnight of today, so any lesson ending on that weekday is later
                // and the loop below keeps the latest end.
                DateTime bh = now;
                pp.SelectByUtilizadorDataProlongamento(this, s);
                if (pp.Count > 0)
                {
                    Produto prod = Produto.GetByID(pp[0].refProduto);
                    string key = prod.DescricaoCompleta.Substring(prod.DescricaoCompleta.Length - 1);
                    string nickname;
                    // The short acronym comes from the product description: "SE", "EST", or "PRO"
                    // when neither text appears.
                    if (prod.DescricaoCompleta.Contains("Sala de Espera"))
                        nickname = "SE";
                    else if (prod.DescricaoCompleta.Contains("Estudo"))
                        nickname = "EST";
                    else
                        nickname = "PRO";
                    //acha disciplina
                    foreach (Horarios.Horario p in list)
                    {
                        if (p.DiaDaSemanaAsInt == (int)s.DayOfWeek && p.Fim.TimeOfDay > bh.TimeOfDay)
                        {
                            bh = p.Fim;
                            discilplina = p.Disciplina.Nome;
                        }
                    }
                    Business.Disciplinas.Disciplina d = new Business.Disciplinas.Disciplina(Sige3AppBase.Database);
                    d.Nome = prod.DescricaoCompleta;
                    d.Sigla = nickname;
                    d.ColorBack = prod.Color;
                    d.ColorText = Color.White;
                    Horarios.Horario h = new Horarios.Horario(Sige3AppBase.Database);
                    h.Disciplina = d;
                    // Start is one second after the last lesson. It is then raised to the
                    // configured start hour plus 59 seconds, or one or two hours after that,
                    // taking the first still later than it. Example: configured 17:00 and a lesson
                    // ending 17:30:00 give 17:30:01; 17:00:59 is not later, 18:00:59 is, so the
                    // line starts then.
                    h.Inicio = bh.AddSeconds(1);
                    DateTime setaHoraInicio = MioApplication.SIGE.Facturacao.Params.ProlongamentoHoraInicial;
                    setaHoraInicio = setaHoraInicio.AddSeconds(59);
                    if (setaHoraInicio.TimeOfDay > h.Inicio.TimeOfDay)
                        h.Inicio = setaHoraInicio;
                    else if (setaHoraInicio.AddHours(1).TimeOfDay > h.Inicio.TimeOfDay)
                        h.Inicio = setaHoraInicio.AddHours(1);
                    else if (setaHoraInicio.AddHours(2).TimeOfDay > h.Inicio.TimeOfDay)
                        h.Inicio = setaHoraInicio.AddHours(2);
                    // End is start plus the product's duration in minutes, less the seconds of the
                    // last lesson end. With 60 minutes and a lesson ending on the minute, 18:00:59
                    // gives 19:00:59.
                    h.Fim = h.Inicio.AddMinutes((double)prod.ProlongamentoDuracao).AddSeconds(-bh.Second);
                    h.DiaDaSemanaAsInt = (int)s.DayOfWeek;
                    list.Add(h);
                }
            }
        }
        #endregion Horario
        #region Ano

        public string Ano
        {
            get { return GetAno(); }
        }
        /// <summary>
        /// Walks the classes keeping a year name. A class whose year name differs from the current
        /// result replaces it; a class with the same name or with no year resets the result to
        /// empty.
        /// </summary>
        public string GetAno()
        {
            string ret = "";
            for (int i = 0; i < this.Turmas.Count; i++)
            {
                if (this.Turmas[i].Ano != null && MioCompare.String(ret, this.Turmas[i].Ano.Nome) != 0)
                    ret = this.Turmas[i].AnoNome;
                else
                    ret = "";
            }
            return ret;
        }
        #endregion Ano
        #region ProcessoNome
        public string ProcessoNome
        {
            get
            {
                // Example: Processo 123 and Nome X give "123 - X".
                return Processo.ToString() + " - " + Nome;
            }
        }
        #endregion ProcessoNome
        public string NomeProcessoTipo
        {
            get
            {
                // Name, process number and the "/"-joined group names, separated by " - ".
                return Nome + " - " + Processo.ToString() + " - " + GrupoNome;
            }
        }
        #region ProcessoAsString
        public string ProcessoAsString
        {
            get
            {
                return Processo.ToString();
            }
        }
        #endregion ProcessoAsString

        #region ArtigosApoio

        private Utilizador_ArtigosApoio _artigosApoio;
        private QuabeLor.Sige3.ArtigosApoio.ArtigoApoioList _artigoApoio;

        /// <summary>
        /// Creates the support-items helper once; CleanPointers drops it.
        /// </summary>
        public IUtilizador_ArtigosApoioBase GetArtigosApoio()
        {
            if (this._artigosApoio == null) this._artigosApoio = new Utilizador_ArtigosApoio(this);
            return this._artigosApoio;
        }

        /// <summary>
        /// Lista de artigos de apoio seleccionados pelo utilizador
        /// </summary>
        public QuabeLor.Sige3.ArtigosApoio.ArtigoApoioList ArtigoApoio
        {
            get
            {
                // Loaded once and not cleared by CleanPointers; ArtigoApoioAnoLetivo queries a
                // given year without caching.
                if (_artigoApoio != null)
                    return _artigoApoio;
                _artigoApoio = QuabeLor.Sige3.ArtigosApoio.ArtigoApoioList.GetByUser(this);
                return _artigoApoio;
            }
        }

        public ArtigoApoioList ArtigoApoioAnoLetivo(AnoLectivo anoLetivo)
        {
            return ArtigoApoioList.GetByUserAnoLetivo(this, anoLetivo);
        }
        #endregion ArtigosApoio
        #region Copier
        
        private Copiers.Copier _copier;
        public Copiers.Copier Copier
        {
            get { return GetCopier(); }
        }
        private Copiers.Copier GetCopier(){
            if (this._copier == null)  this._copier = new Copiers.Copier(this);
            return this._copier;
        }

        #endregion Copier
        #region Refeitorios
        private UserRefeitorios _refeitorios;
        public UserRefeitorios Refeitorios
        {
            get
            {
                if (_refeitorios == null)
                    _refeitorios = new UserRefeitorios(this);
                return _refeitorios;
            }
        }
        #endregion Refeitorios
        #region ListStaticMethods

        /// <summary>
        /// Application-wide user list shared by all instances; GetList fills it once and InitList
        /// clears it.
        /// </summary>
        private static UtilizadorList UtilizadoresV3 = null;
        #endregion ListStaticMethods

        #region Refresh
        public static void InitList()
        {
            UtilizadoresV3 = null;
        }
        #endregion Refresh

        #region Select
        /// <summary>
        /// MemberwiseClone copies field values only, so the clone shares every cached list and
        /// helper with this object.
        /// </summary>
        public Utilizador Clone()
        {
            return (Utilizador)this.MemberwiseClone();
        }
        #endregion Select
        #region GetList
        public static UtilizadorList GetList()
        {
            if (UtilizadoresV3 != null)
                return UtilizadoresV3;
            UtilizadoresV3 = new UtilizadorList(Sige3AppBase.Database);
            UtilizadoresV3.SelectAll();
            return UtilizadoresV3;
        }
        #endregion GetList

        private UtilizadorFiliacao _Filiacao;
        bool FiliacaoInited = false;
        /// <summary>
        /// Loads the filiation record once. A stored record (ID not 0) is returned at once.
        /// Otherwise the first match for this user, or a new unsaved one, is bound to the user, and
        /// FiliacaoInited stops an unsaved result from running the query again.
        /// </summary>
        public UtilizadorFiliacao Filiacao
        {
            get
            {
                if(_Filiacao.ID ==0)
                {
                    if (FiliacaoInited)
                        return _Filiacao;
                    UtilizadorFiliacaoList l = new UtilizadorFiliacaoList(Sige3AppBase.Database);
                    l.SelectByrefUtilizador(this.UtilizadorID);
                    _Filiacao = (l.FirstOrDefault() ?? new UtilizadorFiliacao(Sige3AppBase.Database));
                    _Filiacao.refUtilizador = this.UtilizadorID;
                    FiliacaoInited = true;
                }
                return _Filiacao;
            }            
        }

        #region GetOrCreate
        /// <summary>
        /// Equal only when the other object is exactly Utilizador, not a subclass, and has the same
        /// UtilizadorID; two unsaved users (ID 0) are therefore equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() != typeof(Utilizador))
                return false;

            Utilizador u = (Utilizador)obj;
            return u.UtilizadorID == this.UtilizadorID;
        }
        /// <summary>
        /// First user with the external ID, or null; GetByE360ID and GetByExternalIDStart follow
        /// the same first-match pattern.
        /// </summary>
        public static Utilizador GetByExternalID(string ExternalID)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectByExternalID(ExternalID);
            if (l.Count == 0)
                return null;
            return l[0];
        }

        public static Utilizador GetByE360ID(string E360ID)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectByE360ID(E360ID);
            if (l.Count == 0)
                return null;
            return l[0];
        }

        /// <summary>
        /// Among users with this external ID, returns the first not in state Inactivo, or null.
        /// </summary>
        public static Utilizador GetByExternalIDNotInativo(string ExternalID)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectByExternalID(ExternalID);
            return l.Find(p => p.Estado!=UtilizadorEstados.Inactivo);
        }

        public static Utilizador GetByExternalIDStart(string ExternalID)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByExternalIDStart(ExternalID);
            if (l.Count == 0)
                return null;
            return l[0];
        }
        /// <summary>
        /// Among users with this external ID, keeps those whose school-year record points to the
        /// given establishment and returns the first. Each candidate's school-year record is loaded
        /// to test it.
        /// </summary>
        public static Utilizador GetByEstablecimentoExternalID(string ExternalID, long EstablecimentoID)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectByExternalID(ExternalID);
            l.RemoveAll(p => p.UtilizadorAnoLectivo == null || p.UtilizadorAnoLectivo.refEstabelecimento != EstablecimentoID);

            if (l.Count == 0)
                return null;
            return l[0];
        }

        /// <summary>
        /// Returns the existing user for the external ID, or a new user after InsertTemp.
        /// </summary>
        public static Utilizador GetOrCreate(string ExternalID)
        {
            Utilizador u = GetByExternalID(ExternalID);
            if (u == null)
            {
                u = new Utilizador(Sige3AppBase.Database);
                u.InsertTemp();
            }
            return u;
        }
        #endregion GetOrCreate
        #region GetMoradaCompleta
        public string GetMoradaCompleta()
        {
            return this.Business.GetMoradaCompleta();
        }
        #endregion GetMoradaCompleta
        #region Funções de pagamento
        /// <summary>
        /// Uses the local clock when the POS parameter DataLocal is on, otherwise the application
        /// clock.
        /// </summary>
        public Business.Documentos.Documento Carregamento(bool TransStart, decimal total)
        {
            DateTime time = MioTime.Now;
            if (!MioApplication.SIGE.POS.Params.DataLocal)
                time = Sige3AppBase.Now;
            return Carregamento(TransStart, total, time);
        }
        /// <summary>
        /// Loads money into the normal account. Returns null when there is no normal account. A
        /// failed load is written to the event log and its Value is returned unchanged.
        /// </summary>
        public Business.Documentos.Documento Carregamento(bool TransStart, decimal total, DateTime datahora)
        {
            if (Conta == null)
            {
                MioApplicationBase.WriteEventLog("Carregamento - Conta inválida ");
                return null;
            }
            ActionResult<Documentos.Documento> doc = Conta.Carregamento(TransStart, total, datahora, null);
            if (!doc.IsOk)
                MioApplicationBase.WriteEventLog("Carregamento - Erro a carregar: " + doc.Message);
            return doc.Value;
        }
        #endregion Em Virtude de
        #region Suspenso
        /// <summary>
        /// Queries the user's suspensions on every call. Returns true at the first one for which
        /// both comparisons with MioCompare.Dates (start against now, now against end) give zero or
        /// more. IsSuspenso(tipo) does the same for one suspension type.
        /// </summary>
        public bool IsSuspenso()
        {
            UtilizadorSuspensaoList ss = new UtilizadorSuspensaoList(Database);
            ss.SelectByUtilizador(this);
            for (int i = 0; i < ss.Count; i++)
                if (MioCompare.Dates(ss[i].DataInicio, Sige3AppBase.Now) >= 0
                    && MioCompare.Dates(Sige3AppBase.Now, ss[i].DataFim) >= 0)
                    return true;
            return false;
        }

        public bool IsSuspenso(UtilizadorSuspensaoTipos tipo)
        {
            UtilizadorSuspensaoList ss = new UtilizadorSuspensaoList(Database);
            ss.SelectByUtilizador(this, tipo);
            for (int i = 0; i < ss.Count; i++)
                if (MioCompare.Dates(ss[i].DataInicio, Sige3AppBase.Now) >= 0
                    && MioCompare.Dates(Sige3AppBase.Now, ss[i].DataFim) >= 0)
                    return true;
            return false;
        }
        #endregion Suspenso
        #region Refresh ListCache
        /// <summary>
        /// Coloca todos os Pointers a null (a bits independentes duma classe que está aberta)
        /// </summary>
        public void CleanPointers()
        {
            // Clears most lazily loaded caches. Groups, classes, the school-year record,
            // establishment, custom record, rules, operator, SIGA data, park list and filiation
            // are kept, so they need their own refresh methods or a new object.
            this._imagem = null;
            this._cartoes = null;
            this._contaList = null;
            this._conta = null;
            this._avencas = null;
            this._vector = null;
            this._vectorBase = null;
            this._turno = null;
            this._saidasAutorizadas = null;
            this._suspensoes = null;
            this._dependentes = null;
            this._documentos = null;
            this._horario = null;
            this._refeitorios = null;
            _business = null;
            _artigosApoio = null;
            _bus = null;
            _refeicoes = null;
        }
        /// <summary>
        /// Clears the caches before reading so data of a previously selected user is not mixed with
        /// the new row.
        /// </summary>
        public virtual bool Select(long ID)
        {
            CleanPointers();
            return base.Select(ID);
        }
        #endregion Refresh

        #region GetByProcesso
        /// <summary>
        /// When BiometriaUsaProcesso is on or tipo is 0, the search ignores the type. Returns the
        /// first match or null.
        /// </summary>
        public static Utilizador GetByProcessoTipo(long processo, int tipo)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            if(MioApplication.Params.BiometriaUsaProcesso || tipo == 0)
                l.SelectRowByProcesso(processo);
            else
                l.SelectRowByProcessoTipo(processo, tipo);
            if (l.Count == 0)
                return null;
            return l[0];
        }
        /// <summary>
        /// Same search; a positive establishment ID also drops users whose school-year record
        /// points elsewhere.
        /// </summary>
        public static Utilizador GetByProcessoTipoEstablecimento(long processo, int tipo, long establecimentoid)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            if (MioApplication.Params.BiometriaUsaProcesso || tipo == 0)
                l.SelectRowByProcesso(processo);
            else
                l.SelectRowByProcessoTipo(processo, tipo);
            if (establecimentoid > 0)
            {
                l.RemoveAll(p => p.UtilizadorAnoLectivo == null || p.UtilizadorAnoLectivo.refEstabelecimento != establecimentoid);
            }
            if (l.Count == 0)
                return null;
            return l[0];
        }
        #endregion GetByProcesso
        #region GetByCodigo
        public static Utilizador GetByCodigo(string Codigo)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectByCodigo(Codigo);
            if (l.Count == 0)
                return null;
            else
                return l[0];
        }
        #endregion GetByCodigo
        #region PIN

        /// <summary>
        /// Derives a hashed default PIN only when Pin is empty, generating a salt first if missing.
        /// By PINRegraAtribuicao, the source is the BI, the tax number or the birth date as
        /// ddMMyyyy. Its first NumeroAlgarismosPin characters, capped at 9 (8 for the date), are
        /// hashed with SHA-256 and the salt. The sequential rule leaves Pin empty.
        /// </summary>
        private void PinInit()
        {
            if (this.Pin.Length == 0)
            {
                int nPin = MioApplication.Params.NumeroAlgarismosPin;
                if(string.IsNullOrEmpty(this.Salt))
                    this.Salt = QuabeLor.Utils.Validacao.GenerateSalt();
                switch (MioApplication.Params.PINRegraAtribuicao)
                {
                    case QuabeLor.Types.Enums.PINRegraAtribuicao.BI:
                        // Example: with 4 digits and BI "12345678", "1234" is hashed; with 12
                        // digits and a 9-character BI the cap takes all 9. A source shorter than
                        // both the digit count and 9 leaves Pin unset.
                        if (BI.Length >= nPin || BI.Length >= 9)
                            Pin = QuabeLor.Utils.Validacao.CalculateSha256(BI.Substring(0, nPin <= 9 ? nPin : 9), this.Salt);
                        break;
                    case QuabeLor.Types.Enums.PINRegraAtribuicao.ContribuinteFiscalPortugues:
                        if (NContribuinte.Length >= nPin || NContribuinte.Length >= 9)
                            Pin = QuabeLor.Utils.Validacao.CalculateSha256(NContribuinte.Substring(0, nPin <= 9 ? nPin : 9), this.Salt);
                        break;
                    case QuabeLor.Types.Enums.PINRegraAtribuicao.DataNascimento:
                        // Day and month are padded to two digits and the year to four, giving 8
                        // characters: 5 March 2010 becomes "05032010".
                        string dtNas = this.DataNascimento.Day.ToString("00")
                            + this.DataNascimento.Month.ToString("00") + this.DataNascimento.Year.ToString("0000");
                        if (dtNas.Length >= nPin || dtNas.Length >= 8)
                            Pin = QuabeLor.Utils.Validacao.CalculateSha256(dtNas.Substring(0, nPin <= 8 ? nPin : 8), this.Salt);
                        break;
                    case QuabeLor.Types.Enums.PINRegraAtribuicao.Sequencial:
                        break;
                }
            }
        }
        #endregion PIN
        #region Insert
        /// <summary>
        /// Saves a new user: validates, fills defaults, inserts the row, then saves the
        /// school-year, filiation, custom and SIGA records under the new ID. Returns that ID, or 0
        /// when CanUpdate fails. The Multibanco reference, normal account check, table cache insert
        /// and business-trigger step come after, outside the success test.
        /// </summary>
        public override long Insert()
        {
            if (CanUpdate() == false) return 0;

            // The installation's default school access rule fills an unset rule before the row is
            // written.
            if (this.UtilizadorAnoLectivo.refAcessoRegraEscolar == 0 && MioApplication.SIGE.Params.Acessos.RegraAcessosDefault != null)
            {
                this.UtilizadorAnoLectivo.refAcessoRegraEscolar = MioApplication.SIGE.Params.Acessos.RegraAcessosDefault.ID;
            }

            PinInit();
            // An unset establishment falls back to Establecimento.GetDefaultEntidade().
            if (this.UtilizadorAnoLectivo.refEstabelecimento == 0)
                this.UtilizadorAnoLectivo.refEstabelecimento = Establecimento.GetDefaultEntidade();
            if (string.IsNullOrEmpty(this.NomeCompleto) && !string.IsNullOrEmpty(this.NomeCompleto))
                this.NomeCompleto = this.Nome;
            if (!string.IsNullOrEmpty(this.NomeCompleto) && string.IsNullOrEmpty(this.NomeCompleto))
                this.Nome = this.NomeCompleto;

            // se não estiver preenchido o refeitório no save do utilizador, atribuir o do estabelecimento ou o do parametro da instalação
            this._Establecimento = null;
            if (Establecimento != null && Establecimento.refRefeitorioDefault != 0 && this.refRefeitorio == 0)
                refRefeitorio = Establecimento.refRefeitorioDefault;
            if (MioApplication.SIGE.Params.RefeitorioDefault != null && this.refRefeitorio == 0)
                refRefeitorio = MioApplication.SIGE.Params.RefeitorioDefault.ID;

            // The tax number is stored without surrounding spaces.
            this.NContribuinte = this.NContribuinte.Trim();
            long res = base.Insert();
            if (res > 0)
            {
                // Dependent records learn the user ID only once the row is inserted, which is why
                // they are saved here and not earlier.
                UtilizadorAnoLectivo.refUtilizador = res;
                UtilizadorAnoLectivo.Insert();
                this.Filiacao.Insert();
                this.Custom.refUtilizador = res;
                this.Custom.UpdateOrInsert();
                // Uses the field rather than the SIGA property, so no lookup runs; the record is
                // saved only when one was loaded and it has an IDSiga.
                if (_SIGA != null && !string.IsNullOrEmpty(_SIGA.IDSiga))
                {
                    _SIGA.refUtilizador = res;
                    _SIGA.UpdateOrInsert();
                }
            }
            if (MioApplication.SIGE.Params.Multibanco.UsaSistemaMultibanco
                    && MioApplication.SIGE.Params.Multibanco.UsaSistemaManual)
            {
                UpdateReferencia();
            }
            TestContaCC();
            QuabeLor.Data.TableCache.Insert(this);
            EquitracNew(res);
            return res;
        }

        /// <summary>
        /// For a positive ID on a database with a business trigger, gives an empty WindowsUserName
        /// the process number, saving through the full Update, and then notifies the trigger of the
        /// new user.
        /// </summary>
        public void EquitracNew(long s)
        {

            if (s > 0)
            {
                if (Database.HaveBusinessTrigger)
                {
                    if (string.IsNullOrEmpty(this.WindowsUserName))
                    {
                        this.WindowsUserName = Processo.ToString();
                        Update();
                    }
                    QuabeLor.EquitracBusinessTriggers.Default().NewUser(this);
                }
            }

        }
        #endregion Insert
        #region CanUpdate
        /// <summary>
        /// Only Licenca.Regiao 3 restricts tax-number changes. There, the stored row is reloaded,
        /// and the change is allowed when the number is unchanged, the stored one is empty or
        /// "999999999", or the user has no documents. A user not found in the database is allowed.
        /// </summary>
        private bool PodeAlterarNif()
        {
            if (QuabeLor.Business.Licences.Licenca.Regiao != 3)
                return true;
            //select do utilizador na base de dados
            Utilizador u = GetByID(this.ID);
            if (u == null) return true;
            return !(u.NContribuinte != this.NContribuinte && !string.IsNullOrEmpty(u.NContribuinte) && u.NContribuinte != "999999999")
                        || (int)Sige3AppBase.Database.PropertiesProvider.Documento_CountByUtilizador(this.ID) == 0;
        }
        /// <summary>
        /// Creates the accounting plan for a new account, choosing the prefix parameter by account
        /// type and defaulting to the normal prefix. With UsaProcessoPlano the code is built from
        /// the process number through InsertNProcesso; otherwise InsertNextPrefix takes the next
        /// free code. The value 6 is passed unchanged to both.
        /// </summary>
        private Plano NewPlanoCC(ContaTipos tipo, string nome)
        {
            string nClient = "";
            if (MioApplication.SIGE.Params.Contabilidade.UsaProcessoPlano)
            {
                switch (tipo)
                {
                    case ContaTipos.NormalUtilizador:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaNormalPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.ContaVisitaEstudo:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaVisitasEstudoPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.Subsidiada:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaSubsidiadaPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.Livros:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaLivrosPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.SMS:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaSMSPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.AutoConsumo:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaAutoConsumoPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.Suplemento:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaSuplementosPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.SIGA:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaSIGAPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                    case ContaTipos.ContaParaFaturacao:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaParaFaturacaoPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);

                    default:
                        return Plano.InsertNProcesso(Database, MioApplication.SIGE.Params.Contabilidade.ContaNormalPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente, this.ProcessoAsStr);
                }
            }
            switch (tipo)
            {
                case ContaTipos.NormalUtilizador:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaNormalPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.ContaVisitaEstudo:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaVisitasEstudoPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.Subsidiada:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaSubsidiadaPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.Livros:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaLivrosPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.SMS:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaSMSPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.AutoConsumo:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaAutoConsumoPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.Suplemento:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaSuplementosPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                case ContaTipos.SIGA:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaSIGAPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
                default:
                    return Plano.InsertNextPrefix(Database, MioApplication.SIGE.Params.Contabilidade.ContaNormalPrefix, 6, nome, QuabeLor.Types.Enums2.PlanoTipos.Cliente);
            }
        }
        /// <summary>
        /// Testa se existe a conta corrente normal e se não existir cria-a
        /// </summary>
        private void TestContaCC()
        {
            // Reading Conta goes through GetConta, which itself creates a missing normal account.
            // The list cache is dropped before inserting here so the new account appears on the
            // next read.
            if (Conta == null)
            {
                //adiciona conta corrente
                MioApplicationBase.Log("conta null to insert: ");
                this._contaList = null;
                UtilizadorConta u = new UtilizadorConta(Database);
                u.deleted = Deleteds.NotDeleted;
                u.Plano = NewPlanoCC(ContaTipos.NormalUtilizador, this.Nome);
                u.Prioridade = 0;
                u.Tipo = ContaTipos.NormalUtilizador;
                u.refUtilizador = this.ID;
                u.Insert();
                MioApplicationBase.Log("utilizador conta to insert: " + u.ErrorMsg());
            }
        }
        /// <summary>
        /// Replaces the cached cards with the given items without touching the database.
        /// </summary>
        public void SetCartoes(List<Cartao> list)
        {
            this._cartoes = new CartaoList(Sige3AppBase.Database);
            list.ForEach(p => this._cartoes.Add(p));
        }

        /// <summary>
        /// Fills defaults before saving. Returns false when validation fails or UpdateRow fails.
        /// </summary>
        public override bool Update()
        {
            // Validation comes first; defaults for refeitório, escalão, holiday profile, school
            // rule and establishment are then filled as in Insert.
            if (CanUpdate() == false) return false;
            if (this.refRefeitorio == 0 && MioApplication.SIGE.Params.RefeitorioDefault != null)
                this.refRefeitorio = MioApplication.SIGE.Params.RefeitorioDefault.ID;
            if (this.UtilizadorAnoLectivo.refEscalao == 0 && MioApplication.SIGE.Gestor.Params.EscalaoDefault != null)
                this.UtilizadorAnoLectivo.refEscalao = GetEscalaoDefault().ID;
            if (this.refFeriasPerfil == 0 && MioApplication.SIGE.Gestor.Params.PerfilFeriasDefault != null)
                this.Ferias = MioApplication.SIGE.Gestor.Params.PerfilFeriasDefault;

            if (this.UtilizadorAnoLectivo.refAcessoRegraEscolar == 0 && MioApplication.SIGE.Params.Acessos.RegraAcessosDefault != null)
                this.UtilizadorAnoLectivo.refAcessoRegraEscolar = MioApplication.SIGE.Params.Acessos.RegraAcessosDefault.ID;

            if (this.UtilizadorAnoLectivo.refEstabelecimento == 0)
                this.UtilizadorAnoLectivo.refEstabelecimento = Establecimento.GetDefaultEntidade();

            // Cards whose establishment differs from the user's are moved to it and saved through
            // EstabelecimentoUpdate(false).
            if (this.Cartoes != null && this.Cartoes.Count > 0)
                this.Cartoes.ForEach(delegate(Cartao p)
                {
                    if (p.refEstablecimento != this.UtilizadorAnoLectivo.refEstabelecimento)
                    {
                        p.refEstablecimento = this.UtilizadorAnoLectivo.refEstabelecimento;
                        p.EstabelecimentoUpdate(false);
                    }
                });
            if (string.IsNullOrEmpty(this.NomeCompleto) && !string.IsNullOrEmpty(this.NomeCompleto))
                this.NomeCompleto = this.Nome;
            if (!string.IsNullOrEmpty(this.NomeCompleto) && string.IsNullOrEmpty(this.NomeCompleto))
                this.Nome = this.NomeCompleto;
            PinInit();
            // Saving an inactive user deletes its photo, clears the fingerprint data and takes
            // every card out of use.
            if (Estado == UtilizadorEstados.Inactivo)
            {
                if (refImagem > 0)
                {
                    Imagem.Delete();
                }
                refImagem = 0;
                FingerPrintNumber = 0;
                FingerPrint = null;
                foreach (Cartao c in this.Cartoes)
                {
                    c.Estado = QuabeLor.Types.Enums2.CartaoEstados.ForaDeUso;
                    c.Update();
                }
            }

            // A positive process number is recorded in the process history on every save.
            if (this.Processo > 0)
            {
                UtilizadorHistoricoProcesso.InsertOrUpdate(UtilizadorID, Processo);
            }

            // When the school-year establishment no longer matches the cached one, the cache is
            // dropped. The new establishment's default refeitório, if it has one, then replaces
            // the current refeitório.
            if (Establecimento != null && this.UtilizadorAnoLectivo.refEstabelecimento != Establecimento.ID)
            {
                this._Establecimento = null;
                if(Establecimento.refRefeitorioDefault!=0)
                    refRefeitorio = Establecimento.refRefeitorioDefault;
            }
            this.NContribuinte = this.NContribuinte.Trim();
            // UpdateRow writes the row itself; TestContaCC runs even when it fails.
            bool ret = UpdateRow();
            TestContaCC();
            // A user saved as deleted also gets its operator marked deleted.
            if(ret && this.deleted==Deleteds.Deleted) {
                ActualizaOperador();
            }
            if (ret)
            {
                UtilizadorAnoLectivo.refUtilizador = ID;
                UtilizadorAnoLectivo.UpdateOrInsert();
                this.Filiacao.UpdateOrInsert();
            }
            if (MioApplication.SIGE.Params.Multibanco.UsaSistemaMultibanco
                    && MioApplication.SIGE.Params.Multibanco.UsaSistemaManual)
            {
                UpdateReferencia();
            }

            QuabeLor.Data.TableCache.Update(this);

            this.Custom.UpdateOrInsert();

            // Runs after every other save; pushes address and tax data to the linked client when
            // the billing parameter asks for it.
            UpdateTriggers();

            return ret;
        }

        void UpdateTriggers()
        {
            if (MioApplication.SIGE.Facturacao.Params.SincronizarDadosClienteDependente)
                UpdateCliente();
        }

        void UpdateCliente()
        {
            // só actualiza se for apenas um terceiro
            if (this.Clientes.Count != 1)
                return;

            // Postal code and extension are joined with "-": "1000" and "001" give "1000-001". A
            // failed save is logged rather than thrown.
            this.Clientes[0].Morada = Morada;
            this.Clientes[0].CodigoPostal = CodigoPostal + "-" + CodigoPostalExtencao;
            this.Clientes[0].Localidade = CodigoPostalDesignacao;
            this.Clientes[0].Nome = NomeCompleto;
            this.Clientes[0].NIF = NContribuinte;

            if (!this.Clientes[0].Update())
            {
                MioApplicationBase.Log("Erro ao actualizar dados de Cliente: " + this.Clientes[0].ErrorMsg(), System.Diagnostics.EventLogEntryType.Error);
                Log.Debug("Erro ao actualizar dados de Cliente: " + this.Clientes[0].ErrorMsg());
            }
        }
        /// <summary>
        /// Finds the operator linked to this user among all operators and marks it deleted.
        /// </summary>
        void ActualizaOperador() {
            int index = -1;
            OperadorList operadores = new OperadorList(base.Database);
            operadores.SelectAll();
            index = operadores.IndexOfUtilizador(this);
            if(index!=-1) {
                operadores[index].deleted = Deleteds.Deleted;
                operadores[index].Update();
            }
        }
        /// <summary>
        /// Lighter save used when the establishment changes. It fills the same defaults, checks the
        /// account, writes the row and filiation, and notifies the business trigger for users with
        /// groups. When AlteraCartao is true it also moves active cards to the user's
        /// establishment. Returns true whenever CanUpdate passes, even if UpdateRow fails.
        /// </summary>
        public bool EstabelecimentoUpdate(bool AlteraCartao)
        {
            if (CanUpdate() == false) return false;
            if (this.refRefeitorio == 0 && MioApplication.SIGE.Params.RefeitorioDefault != null)
                this.refRefeitorio = MioApplication.SIGE.Params.RefeitorioDefault.ID;

            if (this.UtilizadorAnoLectivo.refEscalao == 0 && MioApplication.SIGE.Gestor.Params.EscalaoDefault != null)
                this.UtilizadorAnoLectivo.refEscalao = GetEscalaoDefault().ID;
            if (this.refFeriasPerfil == 0 && MioApplication.SIGE.Gestor.Params.PerfilFeriasDefault != null)
                this.Ferias = MioApplication.SIGE.Gestor.Params.PerfilFeriasDefault;

            if (this.UtilizadorAnoLectivo.refAcessoRegraEscolar == 0 && MioApplication.SIGE.Params.Acessos.RegraAcessosDefault != null)
                this.UtilizadorAnoLectivo.refAcessoRegraEscolar = MioApplication.SIGE.Params.Acessos.RegraAcessosDefault.ID;
            if (this.UtilizadorAnoLectivo.refEstabelecimento == 0)
                this.UtilizadorAnoLectivo.refEstabelecimento = Establecimento.GetDefaultEntidade();

            if (string.IsNullOrEmpty(this.NomeCompleto) && !string.IsNullOrEmpty(this.NomeCompleto))
                this.NomeCompleto = this.Nome;
            if (!string.IsNullOrEmpty(this.NomeCompleto) && string.IsNullOrEmpty(this.NomeCompleto))
                this.Nome = this.NomeCompleto;
            PinInit();

            TestContaCC();

            if (UpdateRow() && this.deleted==Deleteds.Deleted)
                ActualizaOperador();
            Filiacao.UpdateOrInsert();

            if (this.Grupos.Count > 0)
                if (this.Database.HaveBusinessTrigger)
                {
                    QuabeLor.EquitracBusinessTriggers.Default().UpdateUser(this);
                    if (string.IsNullOrEmpty(this.WindowsUserName))
                    {
                        this.WindowsUserName = Processo.ToString();
                        // Filling the Windows user name saves again through the full Update.
                        Update();
                    }
                }

            // The single & evaluates both sides; CartoesActivos always builds a new list, so
            // AlteraCartao alone decides.
            if (this.CartoesActivos != null & AlteraCartao)//actualiza o estabelecimento em todos os cartões activos/bloqueados
            {
                foreach (Cartao c in CartoesActivos)
                {
                    if (c.refEstablecimento != this.UtilizadorAnoLectivo.refEstabelecimento)
                    {
                        c.refEstablecimento = this.UtilizadorAnoLectivo.refEstabelecimento;
                        c.EstabelecimentoUpdate(false);
                    }
                }
            }
            return true;
        }

        #endregion CanUpdate
        #region ErrorMsg
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Maps each error to its resource text; DupBI appends the BI number, and none gives an
        /// empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull: return MioResources.O_Nome_do_Utilizador_nao_pode_ser_vazio;
                case Errors.ContaNull: return MioResources.Este_utilizador_nao_tem_conta_corrente_activa;
                case Errors.SaldoInsuficiente: return MioResources.SaldoInsuficiente;
                case Errors.SaldoNotZero: return MioResources.SaldoDiferenteZero;
                case Errors.TemMovimentos: return MioResources.OUtilizadorTemMovimentos;
                case Errors.PerfilFeriasNull: return MioResources.Tem_de_escolher_um_perfil_de_férias;
                case Errors.PerfilEscalaoNull: return MioResources.Tem_de_escolher_um_perfil_de_escalao;
                case Errors.ProcessoExists: return MioResources.JaExisteUtilizadorNumProcesso;
                case Errors.CodigoExists: return MioResources.JaExisteUtilizadorCodigo;
                case Errors.ValidadesBI: return MioResources.A_data_de_Validade_do_BI_nao_pode_ser_inferior_à_data_de_emissao;
                case Errors.DupBI: return MioResources.JaExisteUtilizadorBI + " " + BI;
                case Errors.TamanhoPinErrado: return MioResources.PinInvalido;
                case Errors.GrupoNull: return MioResources.Tem_de_escolher_um_grupo;
                case Errors.RefeitorioNull: return MioResources.Tem_de_indicar_um_refeitorio;
                case Errors.TamanhoNome: return MioResources.TamanhoNome;
                case Errors.TipoNull: return MioResources.Tem_de_escolher_um_tipo;
                case Errors.ImpossivelAlterarNif: return MioResources.ImpossivelAlterarNif;
                case Errors.OperadoresInovarSIGE: return "Não é possível apagar um operador InovarSIGE.";

            }
            return "";
        }
        #endregion ErrorMsg
        #region NoError
        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }
        #endregion NoError
        #region CanUpdate
        /// <summary>
        /// Runs the checks in order, recording only the first failure in Error: refeitório, holiday
        /// profile (skipped for visitors), escalão, tipo, empty name, name over 100 characters,
        /// duplicate process, tax-number change. A missing value passes when the matching
        /// installation default exists, since Update fills it from there.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (NoError && refRefeitorio == 0 && MioApplication.SIGE.Params.RefeitorioDefault == null)
                Error = Errors.RefeitorioNull;
            if (NoError && refFeriasPerfil == 0 && !IsVisitante && MioApplication.SIGE.Gestor.Params.PerfilFeriasDefault == null)
                Error = Errors.PerfilFeriasNull;
            if (NoError && this.UtilizadorAnoLectivo.refEscalao == 0 && MioApplication.SIGE.Gestor.Params.EscalaoDefault == null)
                Error = Errors.PerfilEscalaoNull;
            if (NoError && this.Tipo == 0)
                Error = Errors.TipoNull;
            if (NoError && this.Nome.Length == 0)
                Error = Errors.NomeNull;
            if (NoError && this.Nome.Length > 100)
                Error = Errors.TamanhoNome;
            if (NoError && utilizadorProcessoExists(this.Processo))
                Error = Errors.ProcessoExists;
            if (NoError && !this.PodeAlterarNif())
                Error = Errors.ImpossivelAlterarNif;
            return NoError;
        }
        #endregion CanUpdate
        #region GetEscalaoDefault
        /// <summary>
        /// Prefers the escalão of the first group and falls back to the installation default;
        /// callers test that the default exists first.
        /// </summary>
        public dbEscalao GetEscalaoDefault()
        {
            if (this.Grupos.Count > 0 && this.Grupos[0].Escalao != null)
                return this.Grupos[0].Escalao;
            return dbEscalao.GetByID(Database, MioApplication.SIGE.Gestor.Params.EscalaoDefault.ID);
        }
        #endregion GetEscalaoDefault
        #region Nome 3

        /// <summary>
        /// Reading an empty Nome copies NomeCompleto into the stored field, and NomeCompleto does
        /// the reverse, so a read can change what is later saved.
        /// </summary>
        public override string Nome
        {
            get
            {
                if (string.IsNullOrEmpty(base.Nome))
                    base.Nome = base.NomeCompleto;
                return base.Nome;
            }
            set
            {
                base.Nome = value;
            }
        }

        public override string NomeCompleto
        {
            get
            {
                if (string.IsNullOrEmpty(base.NomeCompleto))
                    base.NomeCompleto = base.Nome;
                return base.NomeCompleto;
            }
            set
            {
                base.NomeCompleto = value;
            }
        }
        #endregion Nome 3
        #region FuncaoProcessoExist
        /// <summary>
        /// Testa se o código já é utilizado por outro utilizador
        /// </summary>
        /// <param name="codigo">código a testar</param>
        /// <returns>true se ja existir e false se estiver livre</returns>
        private bool utilizadorCodigoExists(string codigo)
        {
            // Empty or null codes count as free; otherwise a positive count from the provider
            // means the code is taken.
            if (codigo == null || codigo.Length == 0)
                return false;
            object res = this.Database.PropertiesProvider.UtilizadorCodigoExists(this.UtilizadorID, codigo);
            if (res == null)
                return false;
            return (int)res > 0;
        }
        /// <summary>
        /// Process 0 is never a duplicate. With BiometriaUsaProcesso the provider checks the number
        /// alone. With ProcessoUnicoEstablecimento it also gets the establishment, active school
        /// year and type; otherwise number and type. A positive count means taken.
        /// </summary>
        private bool utilizadorProcessoExists(long processo)
        {
            if (processo == 0)
                return false;
            object res = null;
            if (MioApplication.Params.BiometriaUsaProcesso)
                res = this.Database.PropertiesProvider.UtilizadorProcessoExists(this.UtilizadorID, processo);
            else if (MioApplication.Params.ProcessoUnicoEstablecimento)
                res = this.Database.PropertiesProvider.UtilizadorProcessoEstablecimentoExists(this.UtilizadorID, EstablecimentoID, AnoLectivo.GetActivo().ID, processo, (int)this.Tipo);
            else
            {
                res = this.Database.PropertiesProvider.UtilizadorProcessoTipoExists(this.UtilizadorID, processo, (int)this.Tipo);
            }
            if (res == null)
                return false;
            return (int)res > 0;
        }
        #endregion FuncaoProcessoExist
        #region CanDelete

        /// <summary>
        /// Blocks deletion, checked in this order, when the normal account or any active account
        /// has a non-zero balance, when the user has movements, or when its operator is a general
        /// or admin operator.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            if (NoError && this.Conta != null && this.Conta.Saldo != decimal.Zero)
                Error = Errors.SaldoNotZero;
            if (NoError)
            {
                foreach (UtilizadorConta uc in this.ContaList)
                    if (uc.Saldo != decimal.Zero)
                    {
                        Error = Errors.SaldoNotZero;
                        break;
                    }
            }

            if (NoError)
            {
                object res = Database.PropertiesProvider.UtilizadorMovimentosCount(ID);
                if (res != null && (int)res > 0)
                    Error = Errors.TemMovimentos;
            }

            if (NoError)
            {
                if (Operador != null && (Operador.OperadorGeral || Operador.OperadorAdmin))
                    Error = Errors.OperadoresInovarSIGE;
            }

            return NoError;
        }
        #endregion Utilizadores.Delete.can
        #region Get
        /// <summary>
        /// Returns the study-visit account, searching all accounts when todas is true or only
        /// active ones otherwise. When none exists it creates one: InsertTemp first, then a plan
        /// named after the user. If the plan cannot be created, the unsaved account is returned
        /// carrying PlanoContaNaoCriado. Returns null for an unsaved user.
        /// </summary>
        public UtilizadorConta GetForcedContaVisitasEstudo(bool todas = false)
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta cVisitasEstudo = null;
            if (todas)
                cVisitasEstudo = GetContaForced(ContaTipos.ContaVisitaEstudo);
            else
                cVisitasEstudo = GetConta(ContaTipos.ContaVisitaEstudo);
            if (cVisitasEstudo != null)
                return cVisitasEstudo;
            cVisitasEstudo = new UtilizadorConta(this.Database);
            cVisitasEstudo.InsertTemp();

            cVisitasEstudo.Plano = NewPlanoCC(ContaTipos.ContaVisitaEstudo, this.Nome + " - " + MioResources.VisitaEstudo);
            if (cVisitasEstudo.Plano == null)
            {
                cVisitasEstudo.Error = UtilizadorConta.Errors.PlanoContaNaoCriado;
                return cVisitasEstudo;
            }
            cVisitasEstudo.Prioridade = 0;
            cVisitasEstudo.Tipo = ContaTipos.ContaVisitaEstudo;
            cVisitasEstudo.Utilizador = this;
            cVisitasEstudo.deleted = Deleteds.NotDeleted;
            cVisitasEstudo.Estado = EstadoContaTipos.Activa;
            cVisitasEstudo.Update();
            return cVisitasEstudo;
        }
        /// <summary>
        /// Same find-or-create pattern for the subsidised account.
        /// </summary>
        public UtilizadorConta GetForcedContaSubsidiada(bool todas = false)
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta cSubsidiada = null;
            if (todas)
                cSubsidiada = GetContaForced(ContaTipos.Subsidiada);
            else
                cSubsidiada = GetConta(ContaTipos.Subsidiada);
            if (cSubsidiada != null)
                return cSubsidiada;
            cSubsidiada = new UtilizadorConta(this.Database);
            cSubsidiada.InsertTemp();

            cSubsidiada.Plano = NewPlanoCC(ContaTipos.Subsidiada, this.Nome + " - " + MioResources.Subsidiada);
            if (cSubsidiada.Plano == null)
            {
                cSubsidiada.Error = UtilizadorConta.Errors.PlanoContaNaoCriado;
                return cSubsidiada;
            }
            cSubsidiada.Prioridade = 0;
            cSubsidiada.Tipo = ContaTipos.Subsidiada;
            cSubsidiada.Utilizador = this;
            cSubsidiada.deleted = Deleteds.NotDeleted;
            cSubsidiada.Estado = EstadoContaTipos.Activa;
            cSubsidiada.Update();
            return cSubsidiada;
        }
        /// <summary>
        /// Same pattern for the books account, except that a failed plan returns null and the
        /// account state is not set here.
        /// </summary>
        public UtilizadorConta GetForcedContaLivros(bool todas = false)
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta cLivros = null;
            if (todas)
                cLivros = GetContaForced(ContaTipos.Livros);
            else
                cLivros = GetConta(ContaTipos.Livros);
            if (cLivros != null)
                return cLivros;
            cLivros = new UtilizadorConta(this.Database);
            cLivros.InsertTemp();

            cLivros.Plano = NewPlanoCC(ContaTipos.Livros, this.Nome + " - " + MioResources.ManuaisEscolares);
            if (cLivros.Plano == null)
            {
                cLivros.Error = UtilizadorConta.Errors.PlanoContaNaoCriado;
                return null;
            }
            cLivros.Prioridade = 0;
            cLivros.Tipo = ContaTipos.Livros;
            cLivros.Utilizador = this;
            cLivros.deleted = Deleteds.NotDeleted;
            cLivros.Update();
            return cLivros;
        }
        /// <summary>
        /// Obter conta forçada de qualquer tipo
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public UtilizadorConta GetContaForced(ContaTipos tipo)
        {
            // Searches the unfiltered list, so inactive and substituted accounts can be returned;
            // only the normal type is created when missing.
            UtilizadorConta result = this.ContaForcedList.GetByTipo(tipo);
            if (result == null && tipo == ContaTipos.NormalUtilizador)
            {
                result = EnsureContaForcedBySectorTipo(ContaTipos.NormalUtilizador);
            }
            return result;
        }

        /// <summary>
        /// When the unfiltered list has no account of the type, creates a plan with the normal
        /// account's prefix, marks it as a client plan and saves it. It then inserts an active
        /// account of the requested type linked to it and adds it to ContaList. Returns null when
        /// the plan cannot be created.
        /// </summary>
        public UtilizadorConta EnsureContaForcedBySectorTipo(ContaTipos tipo)
        {
            UtilizadorConta result = this.ContaForcedList.GetByTipo(tipo);
            if (result == null)
            {
                Plano plan = NewPlanoCC(ContaTipos.NormalUtilizador, this.Nome);
                if (plan != null)
                {
                    plan.Tipo = QuabeLor.Types.Enums2.PlanoTipos.Cliente;
                    plan.TipoConta = QuabeLor.Types.Enums.PlanoContaTipos.Cliente;
                    plan.UpdateOrInsert();
                    result = new UtilizadorConta(Sige3AppBase.Database);
                    result.Utilizador = this;
                    result.Plano = plan;
                    result.Estado = EstadoContaTipos.Activa;
                    result.Tipo = tipo;
                    this.ContaList.Add(result);
                    result.Insert();
                }
            }
            return result;
        }
        /// <summary>
        /// The support-items account reuses the normal account's plan instead of creating its own
        /// and is saved with Insert.
        /// </summary>
        public UtilizadorConta GetForcedContaArtigosApoio()
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta cAjudas = GetConta(ContaTipos.AutoConsumoAjudas);
            if (cAjudas != null)
                return cAjudas;
            cAjudas = new UtilizadorConta(Database);
            cAjudas.InsertTemp();
            cAjudas.Plano = this.Conta.Plano; // Usa mesma conta normal

            cAjudas.Prioridade = 0;
            cAjudas.Tipo = ContaTipos.AutoConsumoAjudas;
            cAjudas.Utilizador = this;
            cAjudas.deleted = Deleteds.NotDeleted;
            cAjudas.Insert();

            return cAjudas;
        }

        /// <summary>
        /// Same find-or-create pattern for SMS; a failed plan returns the unsaved account with
        /// PlanoContaNaoCriado.
        /// </summary>
        public UtilizadorConta GetForcedContaSMS()
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta cSMS = GetConta(ContaTipos.SMS);
            if (cSMS != null)
                return cSMS;
            cSMS = new UtilizadorConta(Database);
            cSMS.InsertTemp();

            cSMS.Plano = NewPlanoCC(ContaTipos.SMS, this.Nome + " - " + MioResources.SMS);
            if (cSMS.Plano == null)
            {
                cSMS.Error = UtilizadorConta.Errors.PlanoContaNaoCriado;
                return cSMS;
            }

            cSMS.Prioridade = 0;
            cSMS.Tipo = ContaTipos.SMS;
            cSMS.Utilizador = this;
            cSMS.deleted = Deleteds.NotDeleted;
            cSMS.Update();

            return cSMS;
        }
        /// <summary>
        /// Esta função cria uma conta do tipo Suplementos
        /// caso esta não exista. Caso exista devolve a já existente
        /// </summary>
        /// <returns></returns>
        public UtilizadorConta GetForcedCriarSuplemento()
        {
            // Same pattern for supplements, matching the summary above.
            if (this.ID == 0)
                return null;
            UtilizadorConta cSuplemento = GetConta(ContaTipos.Suplemento);
            if (cSuplemento != null)
                return cSuplemento;
            cSuplemento = new UtilizadorConta(Database);
            cSuplemento.InsertTemp();

            cSuplemento.Plano = NewPlanoCC(ContaTipos.Suplemento, this.Nome + " - " + MioResources.Suplemento);
            if (cSuplemento.Plano == null)
            {
                cSuplemento.Error = UtilizadorConta.Errors.PlanoContaNaoCriado;
                return cSuplemento;
            }
            cSuplemento.Prioridade = 0;
            cSuplemento.Tipo = ContaTipos.Suplemento;
            cSuplemento.Utilizador = this;
            cSuplemento.deleted = Deleteds.NotDeleted;
            cSuplemento.Update();
            return cSuplemento;
        }

        /// <summary>
        /// Same pattern for SIGA, and the new account is also added to ContaList so later lookups
        /// in this object find it.
        /// </summary>
        public UtilizadorConta GetForcedCriarSIGA()
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta c = GetConta(ContaTipos.SIGA);
            if (c != null)
                return c;

            c = new UtilizadorConta(Database);
            c.InsertTemp();

            c.Plano = NewPlanoCC(ContaTipos.SIGA, this.Nome + " - SIGA"); 
            if (c.Plano == null)
            {
                c.Error = UtilizadorConta.Errors.PlanoContaNaoCriado;
                return c;
            }
            c.Prioridade = 0;
            c.Tipo = ContaTipos.SIGA;
            c.Utilizador = this;
            c.deleted = Deleteds.NotDeleted;
            c.Update();
            ContaList.Add(c);

            return c;
        }
        /// <summary>
        /// Same find-or-create pattern for the self-consumption account.
        /// </summary>
        public UtilizadorConta GetForcedContaAutoConsumo()
        {
            if (this.ID == 0)
                return null;
            UtilizadorConta cAutoConsumo = GetConta(ContaTipos.AutoConsumo);
            if (cAutoConsumo != null)
                return cAutoConsumo;
            cAutoConsumo = new UtilizadorConta(Database);
            cAutoConsumo.InsertTemp();

            cAutoConsumo.Plano = NewPlanoCC(ContaTipos.AutoConsumo, this.Nome + " - " + MioResources.AutoConsumo);
            cAutoConsumo.Prioridade = 0;
            cAutoConsumo.Tipo = ContaTipos.AutoConsumo;
            cAutoConsumo.Utilizador = this;
            cAutoConsumo.deleted = Deleteds.NotDeleted;
            cAutoConsumo.Update();
            return cAutoConsumo;
        }
        #endregion GetForced
        #region GetForcedConta
        /// <summary>
        /// Dispatches each type to its find-or-create method. incluindoinativas reaches only the
        /// subsidised, study-visit and books creators, and types without a case return null.
        /// </summary>
        public UtilizadorConta GetForcedConta(ContaTipos tipo, bool incluindoinativas = false)
        {
            switch (tipo)
            {
                case ContaTipos.NormalUtilizador:
                    {
                        return GetConta();
                    }

                case ContaTipos.Subsidiada:
                    {
                        return GetForcedContaSubsidiada(incluindoinativas);
                    }

                case ContaTipos.ContaVisitaEstudo:
                    {
                        return GetForcedContaVisitasEstudo(incluindoinativas);
                    }

                case ContaTipos.Livros:
                    {
                        return GetForcedContaLivros(incluindoinativas);
                    }

                case ContaTipos.AutoConsumoAjudas:
                    {
                        return GetForcedContaArtigosApoio();
                    }

                case ContaTipos.SMS:
                    {
                        return GetForcedContaSMS();
                    }

                case ContaTipos.AutoConsumo:
                    {
                        return GetForcedContaAutoConsumo();
                    }

                case ContaTipos.Suplemento:
                    {
                        return GetForcedCriarSuplemento();
                    }
                case ContaTipos.SIGA:
                    {
                        return GetForcedCriarSIGA();
                    }

            }
            return null;
        }
        #endregion GetForcedConta

        #region Acessos
        /// <summary>
        /// Acesso a todos os objectos relacionados com acessos na leitora
        /// </summary>
        public QuabeLor.Business.Utilizadores.Acessos.Acessos Acessos
        {
            get { return new QuabeLor.Business.Utilizadores.Acessos.Acessos(this); }
        }
        
        /// <summary>
        /// True when the school-year record allows last-period access and a last-period entry for
        /// that date belongs to one of the user's classes and covers the given time.
        /// </summary>
        public bool IsUltimoTempo(DateTime hora)
        {
            if (!this.UtilizadorAnoLectivo.AcessoUltimoTempo)
                return false;
            QuabeLor.Business.Acessos.UltimosTempos.UltimoTempoList ultlist = new QuabeLor.Business.Acessos.UltimosTempos.UltimoTempoList(Database);
            ultlist.SelectByData(hora);
            if (ultlist.Count == 0)
                return false;
            for (int i = 0; i < ultlist.Count; i++)
                if(this.Turmas.Contains(ultlist[i].Turma) && ultlist[i].IsInPeriod(hora))
                    return true;
            return false;
        }
        #endregion Acessos
        #region IsDirectorTurma
        /// <summary>
        /// Runs a query on every read for classes of the active school year directed by this user.
        /// </summary>
        public bool IsDirectorDeTurma {
            get {
                var tl = new TurmaList(Sige3AppBase.Database);
                tl.SelectByDirectorTurma(ID,Sige3AppBase.AnoLectivoID);
                return tl.Count > 0;
            }
        }

        #endregion IsDirectorTurma
        /// <summary>
        /// Returns the first non-zero icon among the groups in order, or 0; the loop stops as soon
        /// as r is set.
        /// </summary>
        public int GruposGetIcon() {
            int r = 0;
            for (int i = 0; i < this.Grupos.Count && r == 0; i++)
                r = this.Grupos[i].IconAsInt;
            return r;
        }

        public bool EncomendaVendaCompleta(Produto prod, ProdTurno turno, DateTime DataEntrega)
        {
            throw new Exception(MioResources.NaoImplementado);
        }
        public bool EncomendaOferta(Produto prod, ProdTurno turno, DateTime DataEntrega)
        {
            throw new Exception(MioResources.NaoImplementado);
        }
        #region GetByID
        /// <summary>
        /// Returns null when the ID selects no row; Select clears caches first.
        /// </summary>
        public static Utilizador GetByID(Sige3Database db, long ID)
        {
            Utilizador u = new Utilizador(db);
            if (u.Select(ID)) return u;
            else return null;
        }
        #endregion GetByID

        #region GetByBI
        /// <summary>
        /// First user holding the BI, or null.
        /// </summary>
        public static Utilizador GetByBi(Sige3Database db, string bi)
        {
            UtilizadorList ul = new UtilizadorList(db);
            ul.SelectByBI(bi);
            if (ul.Count > 0) return ul[0];
            else return null;
        }
        #endregion
        static Utilizador_CardReader _cardReader;

        public static Utilizador_CardReader CardReader { get { return GetCardReader(); } }
        /// <summary>
        /// One reader shared application-wide, created on first use.
        /// </summary>
        static Utilizador_CardReader GetCardReader()
        {
            if (_cardReader != null)
                return _cardReader;
            _cardReader = new Utilizador_CardReader();
            return _cardReader;
        }

        public static Utilizador Select(Sige3Database db, long ID)
        {
            Utilizador u = new Utilizador(db);
            if (!u.Select(ID)) u = null;
            return u;
        }

        /// <summary>
        /// Soft delete. Returns false without changes when CanDelete fails. It sets the deleted
        /// flag in memory, deletes schedule rows, frees all cards, and deletes the operator, each
        /// account and its plan, and the SIGA record. It then removes companion links in both
        /// directions before the base delete.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete()) return false;

            deleted = Deleteds.Deleted;
            Horarios.HorarioList list = new Horarios.HorarioList(Sige3AppBase.Database);
            list.SelectByrefUtilizador(ID);
            foreach (Horarios.Horario h in list)
                h.Delete();

            Cartoes.ForEach(p => p.Libertar());

            if (Operador != null)
                Operador.Delete();

            foreach (UtilizadorConta c in ContaList)
            {
                if (c.Plano != null)
                    c.Plano.Delete();
                c.Delete();
            }
            if (this.SIGAUtilizador != null)
                this.SIGAUtilizador.Delete();

            AcessosAcompanhadosList acompanhados = new AcessosAcompanhadosList(Sige3AppBase.Database);
            acompanhados.SelectByUtilizadorAcompanhante(this);
            foreach (AcessosAcompanhados ac in acompanhados)
                ac.Delete();
            AcessosAcompanhadosList accompanhantes = new AcessosAcompanhadosList(Sige3AppBase.Database);
            accompanhantes.SelectRowByAcompanhado(ID);
            foreach (AcessosAcompanhados ac in accompanhantes)
                ac.Delete();

            return base.Delete();
        }
        public decimal GetTotalIRS(DatePeriod period, Taxes.IRS.IRSTipo tipo)
        {
            return Taxes.IRS.IRSTotal.GetByUtilizador(this, period, tipo);
        }
        #region Visitantes

        /// <summary>
        /// Fills this object as a visitor and saves it. It fails without saving when no Visitantes
        /// group exists, when a user already has the given BI, or when no default school access
        /// rule is set. The escalão comes from the first Visitantes group. The refeitório comes
        /// from the installation default or else the first refeitório listed.
        /// </summary>
        public Business.Utilizadores.Visitantes.VisitanteInsertResult InsertVisitante(string nome, string empresa, string bi, string arquivo, DateTime emissao, string Telefone, string morada, string nif, string localidade, string codigoPostal, string codigoPostalExtensao, string email)
        {
            UtilizadorGrupoList l = UtilizadorGrupoList.GetByTipo(Database, QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Visitantes);
            if (l.Count == 0)
                return new Visitantes.VisitanteInsertResult(Visitantes.VisitanteInsertResult.Results.NaoExisteGrupoVisitantes);
            if (!string.IsNullOrEmpty(bi))
            {
                UtilizadorList ul = new UtilizadorList(Database);
                ul.SelectByBI(bi);
                if (ul.Count > 0) return new Visitantes.VisitanteInsertResult(Visitantes.VisitanteInsertResult.Results.JaExisteBI);
            }

            if (MioApplication.SIGE.Params.Acessos.RegraAcessosDefault == null)
                return new Visitantes.VisitanteInsertResult(Visitantes.VisitanteInsertResult.Results.Erro, MioResources.Parametro_regra_acesso_escolar_nao_configurado);

            deleted = Deleteds.NotDeleted;
            Nome = nome;
            NomeCompleto = nome;
            Morada = morada;
            NContribuinte = nif;
            Empresa = empresa;
            BI = bi;
            BIArquivo = arquivo;
            BIDataEmissao = emissao;
            this.Custom.TelemovelMBWay = Telefone;
            this.UtilizadorAnoLectivo.refEscalao = l[0].refEscalao;
            this.UtilizadorAnoLectivo.UsaAcessoEscolar = true;
            this.UtilizadorAnoLectivo.refAcessoRegraEscolar = MioApplication.SIGE.Params.Acessos.RegraAcessosDefault.AcessoRegraID;
            Tipo = UtilizadorTipos.visitante;
            Localidade = localidade;
            CodigoPostal = codigoPostal;
            CodigoPostalExtencao = codigoPostalExtensao;
            EmailUtilizador = email;
            if (MioApplication.SIGE.Params.RefeitorioDefault != null)
                refRefeitorio = MioApplication.SIGE.Params.RefeitorioDefault.ID;
            else
                refRefeitorio = QuabeLor.Business.Config.RedeSIGE.Refeitorios.RefeitorioList.SelectAll(Sige3AppBase.Database)[0].ID;

            // UpdateOrInsert returning 0 is taken as failure, and the validation text is returned.
            if (this.UpdateOrInsert() == 0)
                return new Visitantes.VisitanteInsertResult(Visitantes.VisitanteInsertResult.Results.Erro, this.ErrorMsg());

            // The group is added only after a successful save, when the user has an ID.
            Grupos.AddGrupo(l[0]);

            return new Visitantes.VisitanteInsertResult(Visitantes.VisitanteInsertResult.Results.Ok);
        }

        #endregion Visitantes
        #region ContasRefresh
        /// <summary>
        /// Clears only the active-account cache; the inactive, by-type and forced caches and _conta
        /// are kept.
        /// </summary>
        public void ContasRefresh()
        {
            _contaList = null;
        }
        #endregion 
        #region GetDiasUteis
        /// <summary>
        /// Working days in the period for the given weekly pattern, excluding public holidays and
        /// the user's holiday periods.
        /// </summary>
        internal DiasUteis GetDiasUteis(DatePeriod periodo, WeekBool week)
        {
            return new DiasUteis(periodo, week, FeriadoList.AsDateList(), this.Ferias.AsListOfDatePeriod());
        }
        #endregion GetDiasUteis
        #region EnviaMensagens
        public bool Enviar(MensagemOrigem msg)
        {
            return msg.Enviar(this);
        }
        #endregion

        #region Other Gets
        /// <summary>
        /// Director of the first class, or null when the user has no classes.
        /// </summary>
        public Utilizador GetDirectorTurma()
        {
            if (this.Turmas.Count > 0)
            {
                return this.Turmas[0].Director;
            }
            return null;
        }

        /// <summary>
        /// A refGestorConta of 0 means no manager.
        /// </summary>
        public Utilizador GetGestorConta()
        {
            if (refGestorConta == 0) return null;
            return Utilizador.Select(base.Database, refGestorConta);
        }
        #endregion
        #region GetByID
        public static Utilizador GetByID(long id)
        {
            Utilizador u = new Utilizador(Sige3AppBase.Database);
            return u.Select(id) ? u : null;
        }
        #endregion GetByID
        #region GetByWindowsUserName
        /// <summary>
        /// An empty name returns null without querying; otherwise the first match or null.
        /// </summary>
        public static Utilizador GetByWindowsUserName(Sige3Database db, string UserName)
        {
            if (string.IsNullOrEmpty(UserName))
                return null;
            UtilizadorList ul = new UtilizadorList(db);
            ul.SelectByWindowsUserName(UserName);
            if (ul.Count == 0) return null;
            return ul[0];
        }
        #endregion GetByWindowsUserName

        #region Operador
        private Operador _operador = null;
        public Operador Operador
        {
            get { return GetOperador(); }
        }

        /// <summary>
        /// Loads the first operator linked to the user; a null result is not cached.
        /// </summary>
        private Operador GetOperador()
        {
            if (_operador != null)
                return _operador;
            OperadorList l = new OperadorList(Sige3AppBase.Database);
            l.SelectByrefUtilizador(ID);
            if (l.Count > 0)
                _operador = l[0];

            return _operador;
        }

        public bool IsOperador()
        {
            if (GetOperador() == null)
                return false;

            return true;
        }
        #endregion Operador

        #region Acessos_NEW
        /// <summary>
        /// Gestão da parte de acessos do utilizador
        /// </summary>
        /// <returns></returns>
        public IUtilizador_Acessos GetAcessos()
        {
            return new QuabeLor.Sige3.Users.Acessos.UtilizadorAcessos(this);
        }
        #endregion Acessos_NEW
        #region Refeitorios
        public RefeitorioList GetRefeitorios()
        {
            return RefeitorioList.GetByUtilizador(base.Database, this);
        }
        #endregion Refeitorios
        #region SetEscalao
        /// <summary>
        /// Null clears the reference to 0; the refEscalao setter clears the helper's pointers.
        /// </summary>
        public void SetEscalao(dbEscalao escalao)
        {
            if (escalao == null)
                refEscalao = 0;
            else
                refEscalao = escalao.ID;
        }
        #endregion SetEscalao
        #region GetDisciplinas
        public Horarios.UtilizadorDisciplinaList GetDisciplinasUtilizador()
        {
            Horarios.UtilizadorDisciplinaList disl = new Horarios.UtilizadorDisciplinaList(Sige3AppBase.Database);
            disl.SelectByUtilizador(this);
            return disl;
        }
        #endregion GetDisciplinas
        #region Business
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new Business.Utilizadores.UtilizadorList(base.Database);
        }
        #endregion Business
        #region Nome 2
        /// <summary>Devolver no texto do participante dos emails, o Nome, desde que o NomeCompleto esteja preenchido</summary>
        public override string DisplayName { get { return Nome; } }
        #endregion NomeTratado
        #region SaidaAutomatica
        /// <summary>
        /// True only when every group has automatic exit; a user with no groups also gets true.
        /// </summary>
        public bool TemSaidaAutomatica()
        {
            foreach (UtilizadorGrupo g in this.Grupos)
            {
                if (!g.SaidaAutomatica)
                    return false;
            }
            return true;
        }
        #endregion SaidaAutomatica
        #region IsTipo
        public bool IsTipo(UtilizadorTipos tipo)
        {
            return Tipo == tipo;
        }

        #endregion IsTipo
        #region CanSellPosParque

        /// <summary>
        /// Verifica se o utilizador pode pagar este produto caso ele seja do posparque
        /// </summary>
        /// <param name="produto"></param>
        /// <returns></returns>
        public bool CanSellPosParque(QuabeLor.Business.Produtos.Produto produto)
        {
            if (produto == null)
                return false;
            // A database null from the provider means no rule links the product to the user.
            object res = Sige3AppBase.Database.PropertiesProvider.GetRegraProdutoUser(produto.ID, ID);
            if (res == (object)DBNull.Value)   
                return false;

            return true;

        }
        #endregion CanSellPosParque

        #region Parque
        /// <summary>
        /// Sums the minutes of this product's unpaid park passages whose rule the post-paid
        /// settings accept, truncates to whole minutes and asks the product for the price. With no
        /// unpaid passages the price is 0, 0. Example: 30.5 and 45 minutes make 75.5, priced as 75.
        /// </summary>
        public PrecoProduto GetPrecoParqueProdutoPorPagar(QuabeLor.Business.Produtos.Produto bp)
        {
            double minutos = 0;
            AcessoParqueList l = ParquePorPagar.GetByProduto(bp);
            if (l.Count > 0)
            {//calcular o tempo por pagar
                for (int i = 0; i < l.Count; i++)
                {
                    if(bp.ParquePosPago.VerifyRegra(l[i].refAcessoRegra))
                        {
                            TimeSpan t = l[i].Saida - l[i].Entrada;
                            minutos += t.TotalMinutes;
                        }
                }
            }
            else
                return new PrecoProduto(0, 0);
            return bp.ParquePosPago.GetPreco((long)minutos);
        }
        #endregion Parque

        /// <summary>
        /// Testa
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Se o utilizador pode ir almecçar nesse dia da semana</returns>
        internal bool CheckAlmoco(DateTime data)
        {
            // False when lunch access is off; otherwise the school-year flag for that weekday.
            if (!this.UtilizadorAnoLectivo.AcessoAlmoco)
                return false;
            switch (data.DayOfWeek)
            {
                case DayOfWeek.Sunday: return this.UtilizadorAnoLectivo.AlmocoDom;
                case DayOfWeek.Monday: return this.UtilizadorAnoLectivo.AlmocoSeg;
                case DayOfWeek.Tuesday: return this.UtilizadorAnoLectivo.AlmocoTer;
                case DayOfWeek.Wednesday: return this.UtilizadorAnoLectivo.AlmocoQua;
                case DayOfWeek.Thursday: return this.UtilizadorAnoLectivo.AlmocoQui;
                case DayOfWeek.Friday: return this.UtilizadorAnoLectivo.AlmocoSex;
                case DayOfWeek.Saturday: return this.UtilizadorAnoLectivo.AlmocoSab;
            }
            return false;
        }
        #region Metodos SetTurmaCentroCusto

        /// <summary>
        /// Finds the year by name or inserts it, then the class by name within that year or inserts
        /// it with the year's cycle, and assigns the user to it.
        /// </summary>
        public void SetAnoTurmaUtilizador(string ano, string turma)
        {
            Turma t;
            Ano a;
            AnoList ala = new AnoList(Sige3AppBase.Database);
            ala.SelectByNome(ano);
            if (ala.Count == 0)
            {
                a = new Ano(Sige3AppBase.Database);
                a.Nome = ano;
                a.Insert();
            }
            else
                a = ala[0];
            if (a == null)
                return;
            TurmaList tl = new TurmaList(Sige3AppBase.Database);
            tl.SelectByAno(a);
            int index = tl.IndexOfTurma(turma);
            if (index == -1)
            {
                t = new Turma(Sige3AppBase.Database);
                t.refAno = a.ID;
                t.Nome = turma;
                t.refCiclo = a.GetCiclo();
                t.Insert();
            }
            else
                t = tl[index];
            if (t == null)
                return;
            TurmaUtilizadorList tul = new TurmaUtilizadorList(Sige3AppBase.Database);
            tul.SelectByUtilizador(this);
            tul.SetTurma(t, this);
        }

        /// <summary>
        /// Finds the cost centre by code among all of them, or inserts one using the text as both
        /// code and description, and links the user to it.
        /// </summary>
        public void SetCentroCustoUtilizador(string centrocusto)
        {
            CentroCusto c;
            CentroCustoList cl = new CentroCustoList(Sige3AppBase.Database);
            cl.SelectAll();
            int index = cl.IndexOfCodigo(centrocusto);
            if (index == -1)
            {
                c = new CentroCusto(Sige3AppBase.Database);
                c.Descricao = centrocusto;
                c.Codigo = centrocusto;
                c.Insert();
            }
            else
                c = cl[index];
            if (c == null)
                return;
            CentroCustoUtilizadoresList ccul = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ccul.SelectRowByUtilizador(this.ID);
            ccul.SetCentroCusto(c, this);
        }
        #endregion Metodos SetTurmaCentroCusto
        #region GetSaldoLocalDefault
        /// <summary>
        /// Default balance of the first group tied to the given plan ID, or 0 when none is.
        /// </summary>
        internal static decimal GetSaldoLocalDefault(long contaid)
        {
            UtilizadorGrupoList gl = new UtilizadorGrupoList(Sige3AppBase.Database);
            gl.SelecRowByPlanoID(contaid);
            if (gl.Count == 0)
                return new Decimal(0);
            return gl[0].SaldoDefault;
        }
        #endregion GetSaldoLocalDefault
        public bool IsAluno { get { return Tipo == UtilizadorTipos.aluno; } }

        #region IsInGrupo
        /// <summary>
        /// Checks the loaded groups for the ID, skipping null entries.
        /// </summary>
        public bool IsInGrupo(long id)
        {
            if (this.Grupos.Count == 0)
                return false;
            for (int i = 0; i < this.Grupos.Count; i++)
            {
                if (this.Grupos[i] != null && this.Grupos[i].ID == id)
                    return true;
            }
            return false;
        }
        #endregion IsInGrupo
        #region IsInTurmaEte
        /// <summary>
        /// The IsIn checks search the loaded classes by year, class, cycle and regime ID
        /// respectively.
        /// </summary>
        public bool IsInAno(long p)
        {
            return (this.Turmas.Find(delegate(Turma j) { return j.refAno == p; }) != null);
        }
        public bool IsInTurma(long p)
        {
            return (this.Turmas.Find(delegate(Turma j) { return j.TurmaID == p; }) != null);
        }
        public bool IsInCiclo(long p)
        {
            return (this.Turmas.Find(delegate(Turma j) { return j.refCiclo == p; }) != null);
        }
        public bool IsInRegime(long p)
        {
            return (this.Turmas.Find(delegate(Turma j) { return j.refRegime == p; }) != null);
        }
        #endregion IsInTurmaEte

        /// <summary>
        /// Disposes the bitmap held in bmp, if any.
        /// </summary>
        ~Utilizador()
        {
            if(this.bmp!=null)
                this.bmp.Dispose();
        }
        #region EstablecimentoID
        /// <summary>
        /// Stored on the school-year record, so it follows UtilizadorAnoLectivo.
        /// </summary>
        long EstablecimentoID { get { return this.UtilizadorAnoLectivo.refEstabelecimento; } set { this.UtilizadorAnoLectivo.refEstabelecimento = value; } }
        #endregion EstablecimentoID
        #region GetAcessosTerminal
        public BUtilizadorAcessoTerminalList GetAcessosTerminal
        {
            get { return BUtilizadorAcessoTerminalList.GetByUtilizador(this); }
        }
        #endregion GetAcessosTerminal.

        /// <summary>
        /// Returns the ID of the first authorised companion whose last access has the given type
        /// and falls from TempoAcompanhantes seconds before the date up to, but not including, the
        /// date; 0 otherwise. Example: 60 seconds and 10:00:00 accept 09:59:00 through
        /// 09:59:59.999.
        /// </summary>
        internal long ExistePassagemCartaoAcompanhante(DateTime data, long pontoid, QuabeLor.Types.Enums2.AccessTypes tipo = QuabeLor.Types.Enums2.AccessTypes.PassouSairSemValidar)
        {
            int timeout = -MioApplication.SIGE.Params.Acessos.TempoAcompanhantes;
            foreach (Business.Acessos.Acompanhados.AcessosAcompanhados a in this.AdultosAutorizados)
            {
                if (a.UtilizadorAcompanhante.Acessos.LastAcesso != null && a.UtilizadorAcompanhante.Acessos.LastAcesso.Data < data && a.UtilizadorAcompanhante.Acessos.LastAcesso.Data >= data.AddSeconds(timeout) && a.UtilizadorAcompanhante.Acessos.LastAcesso.Tipo == tipo)
                {
                    return a.UtilizadorAcompanhante.UtilizadorID;
                }
            }
            return 0;
        }

        #region EnvioSincronizados_SIGEWEB
        /// <summary>
        /// For a web-service user, compares by reflection only the properties that
        /// ComparaPropriedade names and reports a change when any differs; other objects use the
        /// base check.
        /// </summary>
        public override bool UpdateNeeded(object obj)
        {
            if (obj is WSUtilizador)
            {
                foreach (System.Reflection.PropertyInfo p in this.GetType().GetProperties())
                {
                    System.Reflection.PropertyInfo pother = obj.GetType().GetProperty(p.Name);
                    if (ComparaPropriedade(p.Name))
                    {
                        if (!object.Equals(p.GetValue(this, null), pother.GetValue(obj, null)))
                            return true;
                    }
                }
                return false;
            }
            return base.UpdateNeeded(obj);
        }

        // Less properties Compare data
        public bool ComparaPropriedade(string propriedade)
        {
            // Names compared by UpdateNeeded; each must also exist under the same name on
            // WSUtilizador, since the other value is read from there.
            switch (propriedade)
            {
                case "BI":
                case "Nome":
                case "Processo":
                case "ExternalID":
                case "CardNumber":
                case "EstablecimentoID":
                    return true;
                default:
                    return false;
            }
        }
        #endregion EnvioSincronizados_SIGEWEB
        #region RequerAutorizacao
        public bool RequerAutorizacao
        {
            // Reads true only when the stored purchase-authorisation flag and the installation
            // option are both set; writing stores the flag alone.
            get { return base.RequerAutorizacaoCompra && MioApplication.Params.SisteaUsaRequerAutorizacao; }
            set { base.RequerAutorizacaoCompra = value; }
        }
        #endregion RequerAutorizacao

        #region ChaveCodutiTr2000
        /// <summary>
        /// Key chosen by a TR2000 parameter: user ID, process number, a provider value for this
        /// user and system ID, or the external ID. Database null and other options give an empty
        /// string. ChaveTr2000 does the same, driven by another parameter.
        /// </summary>
        public string ChaveCodutiTr2000
        {
            get
            {
                object result;

                switch (MioApplication.SIGE.Params.Integracoes.TR2000.TRUChaveCodUti)
                {
                    case Imports.Tr2000SigeTipos.UtilizadorID:
                        return this.UtilizadorID.ToString();
                    case Imports.Tr2000SigeTipos.Processo:
                        return this.Processo.ToString();
                    case Imports.Tr2000SigeTipos.Especial:
                        result = QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.GetChaveTr2000(this.UtilizadorID, QuabeLor.Business.Licences.Licenca.SYSID);
                        if (result == null || result.GetType() == typeof(DBNull))
                            return "";
                        return result.ToString();
                    case Imports.Tr2000SigeTipos.ExternalID:
                        return this.ExternalID.ToString();
                    default:
                        return "";
                }
            }
        }
        #endregion ChaveCodutiTr2000
        #region ChaveTr2000
        public string ChaveTr2000
        {
            get
            {
                object result;
                switch (MioApplication.SIGE.Params.Integracoes.TR2000.TRUsaChaveLoguti)
                {
                    case Imports.Tr2000SigeTipos.UtilizadorID:
                        return this.UtilizadorID.ToString();
                    case Imports.Tr2000SigeTipos.Processo:
                        return this.Processo.ToString();
                    case Imports.Tr2000SigeTipos.Especial:
                        result = QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.GetChaveTr2000(this.UtilizadorID, QuabeLor.Business.Licences.Licenca.SYSID);
                        if (result == null || result.GetType() == typeof(DBNull))
                            return "";
                        return result.ToString();
                    case Imports.Tr2000SigeTipos.ExternalID:
                        return this.ExternalID.ToString();
                    default:
                        return "";
                }
            }
        }
        #endregion ChaveTr2000
        /// <summary>
        /// Selects including deleted rows and returns the object even when nothing was found,
        /// leaving its default values.
        /// </summary>
        public static Utilizador GetForcedByID(long p)
        {
            Utilizador u = new Utilizador(Sige3AppBase.Database);
            u.SelectIncludingDeleteds(p);
            return u;
        }

        /// <summary>
        /// True when the user has no groups or at least one group does not block the POS.
        /// </summary>
        public bool PodeUserPOS
        {
            get
            {
                if (this.Grupos.Count == 0)
                    return true;
                foreach (UtilizadorGrupo ug in this.Grupos)
                {
                    if (!ug.BloqueiaPOS) { return true; }
                }
                return false;
            }
        }
        #region GetByNIF
        /// <summary>
        /// Only 9-character numbers are looked up; any other length returns null.
        /// </summary>
        public static Utilizador GetByNIF(string p)
        {
            if (p.Length != 9)
                return null;
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByNIF(p);
            if (l.Count == 0)
                return null;
            return l[0];
        }
        #endregion GetByNIF


        #region Sistema Multibanco
        // [|ref: CORREIO3] - Ao correr insert ou update no utilizador e tendo a flag para criar referencia automatica, correr createreferecnia
        public bool UpdateReferencia()
        {
            // Creates the user's Multibanco reference when none exists, valid from tomorrow for
            // one year, or updates the existing one. An expired limit is extended one year from
            // now, amounts and name are refreshed, and the reference is marked deleted when the
            // user is deleted or inactive. Returns false when a new reference cannot be generated.
            MBReferencia r;
            if (MBReferencia == null)
            {
                r = new MBReferencia(Sige3AppBase.Database);
                r.InsertTemp();
                r.refUtilizador = UtilizadorID;
                r.deleted = Deleteds.NotDeleted;
                if (!r.GeraReferencia(MioApplication.SIGE.Params.Multibanco.UsaCheckReferencia))
                    return false;
                r.DataInicio = Sige3AppBase.Now.AddDays(1);
                r.DataLimite = Sige3AppBase.Now.AddYears(1);
            }
            else
            {
                r = MBReferencia;
            }

            if (r.DataLimite < DateTime.Now)
                r.DataLimite = Sige3AppBase.Now.AddYears(1);
            r.MontanteMaximo = (decimal)MioApplication.SIGE.Params.Multibanco.MontanteMaximo;
            r.MontanteMinimo = (decimal)MioApplication.SIGE.Params.Multibanco.MontanteMinimo;
            r.Nome = this.Nome;
            r.refUtilizador = UtilizadorID;
            r.refTerceiro = 0;
            if (deleted == Deleteds.Deleted || Estado == UtilizadorEstados.Inactivo)
                r.deleted = Deleteds.Deleted;
            bool ret = r.Update();

            // On success the reference is also written to the user-reference table; a failure is
            // only logged.
            if (ret)
                Utilizadores.MB.ReferenciaUtilizador.InsertOrUpdate(r);
            else
                MioApplicationBase.Log("Erro a gravar referencia " + r.ErrorMsg());

            return ret;
        }
        #endregion Sistema Multibancode

        #region SetAccess
        internal bool IsInHorarioSalaAluno(DateTime _data, long _salaid)
        {
            // The provider answers using the room tolerance, class-schedule setting and active
            // school year; a result of 1 or more means inside the schedule, and null or database
            // null means not.
            object res = Sige3AppBase.Database.PropertiesProvider.IsInHorarioSalaAluno(this.ID, _data, _salaid, MioApplication.SIGE.Sistema.Params.SalaTolerancia, this.UtilizadorAnoLectivo.UsaHorarioTurma, Sige3AppBase.AnoLectivoID);
            if (res == null || res == DBNull.Value) return false;
            return (int)res >= 1;
        }
        internal bool IsInHorarioSalaProfessor(DateTime _data, long _salaid)
        {
            object res = Sige3AppBase.Database.PropertiesProvider.IsInHorarioSalaProfessor(this.ID, _data, _salaid, MioApplication.SIGE.Sistema.Params.SalaTolerancia, Sige3AppBase.AnoLectivoID);
            if (res == null || res == DBNull.Value) return false;
            return (int)res >= 1;
        }
        #endregion SetAccess

        #region IsGrupoVisitante
        /// <summary>
        /// A user counts as visitor when flagged, when it has no groups, or when any group is of
        /// type Visitantes.
        /// </summary>
        public bool IsGrupoVisitante()
        {
            if (this.IsVisitante)
                return true;
            if (this.Grupos.Count == 0)
                return true;
            for (int i = 0; i < this.Grupos.Count; i++)
            {
                if (this.Grupos[i] != null && this.Grupos[i].Tipo == QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Visitantes)
                    return true;
            }
            return false;
        }
        #endregion IsGrupoVisitante

        #region Pontos
        public string AlertaPontosExpirar()
        {
            // Empty unless the bonus system is on. Counts points expiring from the first day of
            // this month up to the first day of next month, by the local clock: any day in March
            // uses 1 March to 1 April.
            if (!MioApplication.SIGE.POS.Params.UsaSistemaBonificacaoes)
                return "";

            DateTime t1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime t2 = t1.AddMonths(1);

            object snr = Database.PropertiesProvider.GetPontosToExpire(t1, t2, this.ID);
            if (snr == null || snr == DBNull.Value) return "";
            else return ((int)snr).ToString() + " " + MioResources.Pontos_expiram_este_mes;
        }
        #endregion Pontos

        #region Mensagens Biometria
        public BMensagemUtilizadorList GetMensagemBiometria()
        {
            BMensagemUtilizadorList l = new BMensagemUtilizadorList(Sige3AppBase.Database);
            l.SelectRowByUtilizador(this.ID);
            return l;
        }
        #endregion Mensagens Biometria

        /// <summary>
        /// Muda o template biometrico do utilizador.
        /// </summary>
        /// <param name="d1">true -> left"="right, false left=left right=right</param>
        public void MudaTemplate(bool d1, bool d2)
        {
            List<byte> res = new List<byte>();
            List<byte> p1 = new List<byte>();
            List<byte> p2 = new List<byte>();
            List<byte> p3 = new List<byte>();
            List<byte> p4 = new List<byte>();
            // Splits the fingerprint into three 384-byte blocks by position and a fourth with the
            // rest. With d1 the first two blocks swap places; the last two are appended in their
            // original order.
            for (int i = 0; i < this.FingerPrint.Length; i++)
            {
                if (i < 384) p1.Add(this.FingerPrint[i]);
                else if (i < 768) p2.Add(this.FingerPrint[i]);
                else if (i < 1152) p3.Add(this.FingerPrint[i]);
                else p4.Add(this.FingerPrint[i]);
            }
            if (d1)
            {
                res.AddRange(p2);
                res.AddRange(p1);
            }
            else
            {
                res.AddRange(p1);
                res.AddRange(p2);
            }
            if (d2)
            {
                res.AddRange(p3);
                res.AddRange(p4);
            }
            else
            {
                res.AddRange(p3);
                res.AddRange(p4);
            }
            this.FingerPrint = res.ToArray();
        }
        /// <summary>
        /// Clear FingerPrint of utilizador.
        /// </summary>
        /// <param name="id"></param>
        public static void ClearFPI(long id)
        {
            Utilizador u = new Utilizador(Sige3AppBase.Database);
            if (u.Select(id))
            {
                // The fingerprint becomes a zero-filled array of 3072 bytes rather than null, and
                // its count is reset before saving through Update.
                u.FingerPrint = new byte[3072];
                u.FingerPrintNumber = 0;
                u.Update();
            }
        }
        #region BUS
        /// <summary>
        /// Bus zone and the no-course flag live on the school-year record, so they follow
        /// UtilizadorAnoLectivo.
        /// </summary>
        public long refBusZona { get { return this.UtilizadorAnoLectivo.refBusZona; } set { this.UtilizadorAnoLectivo.refBusZona = value; } }
        public bool BusSemCursoZona { get { return this.UtilizadorAnoLectivo.SemCursoZona; } set { this.UtilizadorAnoLectivo.SemCursoZona = value; } }
        #endregion BUS

        #region Biometrias
        /// <summary>
        /// Biometric settings are read from the custom record; the Custom getter supplies an empty
        /// one when none is stored.
        /// </summary>
        public string BioPin
        {
            get
            {
                if (this.Custom != null)
                    return this.Custom.PassBio;
                else
                    return "";
            }
        }
        public DateTime BioInicio
        {
            get
            {
                if (this.Custom != null)
                    return this.Custom.DataIBio;
                else
                    return new DateTime(1970, 1, 1);
            }
        }
        public DateTime BioFim
        {
            get
            {
                if (this.Custom != null)
                    return this.Custom.DataFBio;
                else
                    return new DateTime(1970, 1, 1);
            }
        }
        public bool UsaBioData
        {
            get
            {
                if (this.Custom != null)
                    return this.Custom.UsaBioData;
                else
                    return false;
            }
        }

        public Business.Biometria.BiometriaModoTipos TipoBio
        {
            get
            {
                if (this.Custom != null)
                    return (BiometriaModoTipos)this.Custom.TipoBio;
                else
                    return BiometriaModoTipos.UsaRegraTerminal;
            }
        }
        #endregion Biometrias

        /// <summary>
        /// Returns the normal account, or null.
        /// </summary>
        public ItblUtilizadorConta GetContaNormal()
        {
            if (this.Conta != null)
                return this.Conta;
            return null;
        }
        #region EntidadePrincipal

        private Entidade _EntidadePrincipal = null;
        public Entidade EntidadePrincipal
        {
            // Resolved once from the establishment ID; a null result is not cached.
            get
            {
                if (_EntidadePrincipal != null)
                    return _EntidadePrincipal;
                _EntidadePrincipal = QuabeLor.Entidades.EntidadePrincipalList.GetByEstablecimento(Sige3AppBase.Database, this.EstablecimentoID);
                return _EntidadePrincipal;
            }
        }
        #endregion EntidadePrincipal
        #region SIGA

        private SIGAUtilizador _SIGA = null;
        /// <summary>
        /// Caches the SIGA record, creating an unsaved one bound to the ID when none exists; Insert
        /// saves it once it has an IDSiga.
        /// </summary>
        public SIGAUtilizador SIGA
        {
            get
            {
                if (_SIGA != null)
                    return _SIGA;
                _SIGA = SIGAUtilizador.GetByIDUtilizador(ID);

                if (_SIGA == null)
                {
                    _SIGA = new SIGAUtilizador(Sige3AppBase.Database);
                    _SIGA.refUtilizador = this.ID;
                }

                return _SIGA;
            }
        }
        #endregion SIGA

        /// <summary>
        /// Bloqueia as anulações se a definição dele tambem bloquear
        /// </summary>
        public bool GetBloqueiaAnulacao()
        {
            return this.Custom.BloqueiaAnulacao;
        }

        /// <summary>
        /// Replaces personal data with neutral values; names get the current tick count, so
        /// repeated calls differ. It anonymises the filiation and renames every account plan after
        /// the new name and account type. It writes the row with UpdateRow, skipping CanUpdate and
        /// Update's dependent saves.
        /// </summary>
        public bool Ofuscar()
        {
            this.Nome = MioResources.Utilizador + " " + DateTime.Now.Ticks.ToString();
            this.NomeCompleto = MioResources.Utilizador + " " + DateTime.Now.Ticks.ToString();
            this.Codigo = "";
            this.Email = "";
            this.EmailUtilizador = "";
            this.Telemovel = "";
            this.DataNascimento = DateTime.Now;
            if (this.Custom != null)
                this.Custom.TelemovelMBWay = "";
            this.BI = "";
            this.BIArquivo = "";
            this.Nacionalidade = "";
            this.Naturalidade = "";
            this.NContribuinte = "999999990";
            this.NumeroSegurancaSocial = "";
            this.BIDataEmissao = DateTime.Now;
            this.Morada = ".";
            this.CodigoPostal = ".";
            this.CodigoPostalExtencao = ".";
            this.CodigoPostalDesignacao = ".";
            this.Localidade = ".";
            this.Empresa = "";
            this.EncEducacao = "";
            this.TelEmprego = "";
            this.TelCasa = "";
            if (this.Filiacao != null)
               this.Filiacao.Ofuscar();

            UtilizadorContaList ucl = new UtilizadorContaList(Sige3AppBase.Database);
            ucl.SelectByrefUtilizador(this.UtilizadorID);
            foreach (UtilizadorConta uc in ucl)
            {
                Plano p = Plano.GetByID(Sige3AppBase.Database, uc.refPlano);
                string nome = this.Nome + " - " + uc.TipoAsStr;                
                p.Ofuscar(nome);
            }

            return this.UpdateRow();
        }

        /// <summary>
        /// The explicit cast to Cartao throws when given another ItblCartao implementation; null
        /// passes through.
        /// </summary>
        QuabeLor.Sige3.Utilizadores.IUtilizador_Refeicoes IUtilizador_WithRefeicoes.GetRefeicoes(ItblCartao cartao)
        {
            return this.GetRefeicoes((Cartao)cartao);
        }


        #region Cache
        Utilizador utilizadorDB;

        /// <summary>
        /// Keeps a copy of the stored user, which RegistarBiometria reads, so this must run first;
        /// exceptions are logged and return false.
        /// </summary>
        protected override bool CarregarObjetoBD() {
            try
            {
                utilizadorDB = GetByID(this.ID);
                return true;
            }
            catch (Exception exp)
            {
                MioApplicationBase.Log("Utilizador | CarregarObjetoBD | " + exp.Message);
                return false;
            }
        }

        /// <summary>
        /// Logs the terminal create-or-update from the stored copy and this object; exceptions are
        /// logged and return false.
        /// </summary>
        protected override bool RegistarBiometria() {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate(utilizadorDB, this);
                return true;
            }
            catch (Exception exp)
            {
                MioApplicationBase.Log("Utilizador | RegistarBiometria | " + exp.Message);
                return false;
            }
        }

        #endregion
    }
    #endregion Classe Utilizador

}
