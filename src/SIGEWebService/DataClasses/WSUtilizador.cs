/*
 * Wraps a stored user entity for the web service: each property reads from the entity or its
 * per-year record, and each setter writes back only when the incoming value passes a check.
 * Construction fills a Config object through a static hook, and the Config flags then decide which
 * per-year access settings a setter may change. Card number and serial live in private fields
 * until UpdateCartao writes them to a card row for a given user id. Static helpers load users with
 * their classes and accounts, move account balances and insert schedule rows, each inside
 * try/catch and each reporting through a Result rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuabeLor;
using QuabeLor.Applications;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.WebServices.DataClasses;
using QuabeLor.Business.Salas;
using System.Xml.Serialization;
using QuabeLor.Business.Planos;
using QuabeLor.Types.Enums;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Produtos;

namespace SIGEWebService.DataClasses {
	
	public class WSUtilizador : SIGE3WebService.DataClasses.WSSimpleUser {

		/// <summary>
		/// Raised by the Utilizador-based constructor only when LoadConfig is null, so a handler
		/// here fills Config without replacing the LoadConfig hook.
		/// </summary>
		public static event Sub<WSUtilizador> OnRequestLoadConfig;

		/// <summary>
		/// Static hook that fills Config; both constructors call it after Config is created, so it
		/// sees an empty config with the entity already set.
		/// </summary>
		[XmlIgnore]
		public static Sub<WSUtilizador> LoadConfig { get; set; }

		#region Propriedades

		[XmlIgnore]
		public UtilizadorImportConfig Config { get; private set; }

		private string _CardSerial;
		/// <summary>
		/// -1 marks "not set on this wrapper"; the CardNumber getter and UpdateCartao both test for
		/// it.
		/// </summary>
		private long _CardNumber = -1;
		/// <summary>
		/// 0 marks "not yet computed"; the SerialAsLong getter fills it from the entity's card
		/// serial.
		/// </summary>
		private long _SerialAsLong;
		private Cartao cartao;
		private long? _AnolectivoID;

		public long? AnolectivoID {
			get {
				return _AnolectivoID;
			}
			// Null is ignored, so a payload without a year keeps the current per-year record.
			set {
				if (!value.HasValue) return;
				_AnolectivoID = value;
				// Looks up the user's record for this year by ID, so ID must already hold the
				// user's id before this setter runs.
				var lista = new UtilizadorAnoLectivoList(Sige3AppBase.Database);
				lista.SelectUtilizadorAnoLectivo(ID, value.Value);
				var ual = lista.FirstOrDefault();
				// With no stored record for this pair, a new one is built with the user and year
				// ids; this setter does not insert it.
				if (ual == null) ual = new UtilizadorAnoLectivo(Sige3AppBase.Database) { refAnoLectivo = value.Value, refUtilizador = ID };
				Entity.ForceUtilizadorAnoLectivo(ual);
			}
		}

		#region Construtores

		/// <summary>
		/// Builds a wrapper around a fresh entity; EnsureValidDates runs before the hook so the
		/// hook sees normalised dates.
		/// </summary>
		public WSUtilizador()
			: base() {
			Entity = new Utilizador(Sige3AppBase.Database);
			Config = new UtilizadorImportConfig();
			EnsureValidDates();
			if (LoadConfig != null) LoadConfig(this);
		}

		public WSUtilizador(Utilizador iten)
			: base(iten) {

			MioApplicationBase.Log("LOG 1");

			EnsureValidDates();
			MioApplicationBase.Log("LOG 2");
			Config = new UtilizadorImportConfig();
			MioApplicationBase.Log("LOG 3");
			// LoadConfig takes precedence; the event is raised only when no hook is set, so the
			// two are never both called here.
			if (LoadConfig == null) {
				if (OnRequestLoadConfig != null) OnRequestLoadConfig(this);
			} else LoadConfig(this);
			MioApplicationBase.Log("LOG 4");
			cartao = iten.Cartao;
			MioApplicationBase.Log("LOG 5");
			// Copies the entity's card number, which may be 0, so the -1 sentinel is already
			// replaced for wrapped entities.
			_CardNumber = iten.CardNumber;
			MioApplicationBase.Log("LOG 6");
			// An entity without a card gets an empty serial rather than null.
			_CardSerial = iten.Cartao == null ? "" : iten.Cartao.Serial;
			MioApplicationBase.Log("LOG 7");
		}

		public void InternalSetCartao(QuabeLor.Business.Cartoes.Cartao card) {
			cartao = card;
		}

		/// <summary>
		/// Passes each of the four entity dates through Utils.GetValid so the wrapper starts from
		/// dates that helper accepts.
		/// </summary>
		protected override void EnsureValidDates() {
			Entity.BIDataEmissao = Utils.GetValid(Entity.BIDataEmissao);
			Entity.BIValidade = Utils.GetValid(Entity.BIValidade);
			Entity.DataIncricao = Utils.GetValid(Entity.DataIncricao);
			Entity.DataNascimento = Utils.GetValid(Entity.DataNascimento);
		}

		#endregion

		#region Conversores

		public static List<WSUtilizador> Convert(List<Utilizador> lista) {
			return EntityWrapper<Utilizador>.Convert<WSUtilizador>(lista);
		}

		/// <summary>
		/// Null maps to null; any other entity gets a new wrapper, which reruns the date checks and
		/// the config hook on every conversion.
		/// </summary>
		public static implicit operator WSUtilizador(Utilizador item) {
			MioApplicationBase.Log("Iten is null:" + (item == null).ToString());
			if (item == null) return null;
			return new WSUtilizador(item);
		}

		/// <summary>
		/// Unwraps to the same entity instance the wrapper holds, so changes made through the
		/// wrapper are visible on the result.
		/// </summary>
		public static implicit operator Utilizador(WSUtilizador item) {
			if (item == null) return null;
			return item.Entity;
		}

		#endregion

		#region Métodos Utilitários

		/// <summary>
		/// Builds an empty wrapper, then loads the row with Select; the result is a wrapper even
		/// when no row matches that id.
		/// </summary>
		public static WSUtilizador GetByID(long ID) {
			WSUtilizador u = new WSUtilizador();
			u.Select(ID);
			return u;
		}

		public static WSUtilizador GetByEstablecimentoID(string ExternalID, long establecimentoid) {
			var u = Utilizador.GetByEstablecimentoExternalID(ExternalID, establecimentoid);
			// Unlike GetByID, a missing user gives null here.
			if (u == null) return null;
			return new WSUtilizador(u);
		}

		/// <summary>
		/// Loads every user, then attaches classes, main escalao and accounts in bulk before
		/// wrapping, so the wrappers read those from memory.
		/// </summary>
		public static List<WSUtilizador> GetAll() {
			var utl = UtilizadorList.SelectAll(Sige3AppBase.Database);
			FillTurmas(utl);
			// Fill receives a setter, the key read from each user (refEscalao) and the list of all
			// escalões to match it against.
			utl.Fill((p, j) => p.EscalaoPrincipal = j, p => p.refEscalao, EscalaoList.SelectAll(Sige3AppBase.Database));
			FillContas(utl);
			return Convert(utl);
		}

		public static void FillContas(UtilizadorList utl) {
			var contas = UtilizadorContaList.GetAll();
			var planos = PlanoList.SelectAll(Sige3AppBase.Database);
			var lSaldos = SaldoPorPlanoList.GetAll();
			// Each plan gets its balance before plans are attached to accounts, so
			// account.Plano.Saldo reads a filled value later.
			foreach (var p in planos) p.SetSaldo(lSaldos.GetSaldo(p.ID));
			contas.Fill((p, j) => p.Plano = j, p => p.refPlano, planos);
			contas.Fill((p, j) => p.Utilizador = j, p => p.refUtilizador, UtilizadorList.SelectAll(Sige3AppBase.Database));
			// For each user, scans the full account list and keeps those whose refUtilizador
			// equals the user's ID; a user with no accounts gets an empty list, not null.
			foreach (var u in utl) {
				var res = new UtilizadorContaList(Sige3AppBase.Database);
				foreach (var c in contas) {
					if (c.refUtilizador == u.ID) res.Add(c);
				}
				u.ContaList = res;
			}
		}

		/// <summary>
		/// Loads all class memberships once, attaches each membership's class, then gives every
		/// user the classes whose membership refUtilizador matches its ID.
		/// </summary>
		public static void FillTurmas(UtilizadorList utl) {
			var turmas = TurmaList.GetAll();
			var mu = TurmaUtilizadorList.SelectAll(Sige3AppBase.Database);
			mu.Fill((p, j) => p.Turma = j, p => p.refTurma, turmas);
			foreach (var ut in utl) {
				var tu = new UtilizadorTurmas(Sige3AppBase.Database, ut);
				tu.AddRange(mu.FindAll(p => p.refUtilizador == ut.ID).ConvertAll(p => p.Turma));
				ut.Turmas = tu;
			}
		}

		public string Morada {
			get {
				return Entity.Morada;
			}
			// Empty or null values are ignored and exceptions are only logged; most setters below
			// follow this same pattern.
			set {
				try {
					MioApplicationBase.Log("Morada: 1");
					if (IsNotEmpty(value)) Entity.Morada = value;
				} catch (Exception ee) { MioApplicationBase.Log("Morada: 2 " + ee.ToString()); }
			}
		}

		/// <summary>
		/// True for any string with at least one character, so a value of only spaces still passes.
		/// </summary>
		private static bool IsNotEmpty(string value) {
			return !string.IsNullOrEmpty(value);
		}

		public string CodigoPostal {
			get {
				return Entity.CodigoPostal;
			}
			set {
				try {
					MioApplicationBase.Log("CodigoPostal: 1");
					if (IsNotEmpty(value)) Entity.CodigoPostal = value;
				} catch (Exception ee) { MioApplicationBase.Log("CodigoPostal: 2 " + ee.ToString()); }
			}
		}

		public string CodigoPostalDesignacao {
			get {
				return Entity.CodigoPostalDesignacao;
			}
			set {
				try {
					MioApplicationBase.Log("CodigoPostalDesignacao: 1");
					if (IsNotEmpty(value)) Entity.CodigoPostalDesignacao = value;
				} catch (Exception ee) { MioApplicationBase.Log("CodigoPostalDesignacao: 2 " + ee.ToString()); }
			}
		}

		public string CodigoPostalExtencao {
			get {
				return Entity.CodigoPostalExtencao;
			}
			set {
				try {
					MioApplicationBase.Log("CodigoPostalExtencao: 1");
					if (IsNotEmpty(value)) Entity.CodigoPostalExtencao = value;
				} catch (Exception ee) { MioApplicationBase.Log("CodigoPostalExtencao: 2 " + ee.ToString()); }
			}
		}

		public string Codigo {
			get {
				return Entity.Codigo;
			}
			set {
				try {
					MioApplicationBase.Log("Codigo: 1");
					if (IsNotEmpty(value)) Entity.Codigo = value;
				} catch (Exception ee) { MioApplicationBase.Log("Codigo: 2 " + ee.ToString()); }
			}
		}

		public UtilizadorTipos Tipo {
			get {
				return Entity.Tipo;
			}
			set {
				Entity.Tipo = value;
			}
		}

		/// <summary>
		/// Lazy read: while the field is still -1 and the entity holds a non-zero number, that
		/// number is cached and returned; otherwise the field is returned as is.
		/// </summary>
		public long CardNumber {
			get {
				if (_CardNumber == -1 && Entity.CardNumber != 0) _CardNumber = Entity.CardNumber;
				return _CardNumber;
			}
			// Writes only the field; the value reaches the database when UpdateCartao runs.
			set {
				try {
					MioApplicationBase.Log("CardNumber: 1");
					_CardNumber = value;
				} catch (Exception ee) { MioApplicationBase.Log("CardNumber: 2 " + ee.ToString()); }
			}
		}

		/// <summary>
		/// Computed once from the entity's card serial and cached; an entity without a card, or a
		/// serial SerialToLong rejects, leaves it at 0 and it is recomputed on the next read.
		/// </summary>
		public long SerialAsLong {
			get {
				if (_SerialAsLong == 0 && Entity.Cartao != null && !string.IsNullOrEmpty(Entity.Cartao.Serial)) _SerialAsLong = SerialToLong(Entity.Cartao.Serial);
				return _SerialAsLong;
			}
			set {
				try {
					MioApplicationBase.Log("SerialAsLong: 1");
					// Also rewrites the serial string, so UpdateCartao stores a serial matching
					// this number.
					_SerialAsLong = value;
					_CardSerial = ConvertSerial(value);
				} catch (Exception ee) { MioApplicationBase.Log("SerialAsLong: 2 " + ee.ToString()); }
			}
		}

		/// <summary>
		/// Writes the value in hex, pads to an even length, then reverses the byte order. Example:
		/// 0x12345 gives "12345", padded to "012345", pairs 01 23 45, result "452301". Any
		/// exception gives an empty string.
		/// </summary>
		private string ConvertSerial(long value) {
			try {
				string s2 = value.ToString("X");
				int diff = s2.Length % 2;
				int tamanho = s2.Length;
				if (diff != 0) tamanho++;
				s2 = s2.PadLeft(tamanho, '0');
				string resultado = "";
				for (int i = 0; i < s2.Length; i += 2) {
					resultado = s2.Substring(i, 2) + resultado;
				}
				return resultado;
			} catch (Exception) {
				return "";
			}
		}

		/// <summary>
		/// Left-pads to 8 hex digits, reverses the byte pairs and parses as hex. Example:
		/// "A1B2C3D4" gives pairs A1 B2 C3 D4, reversed "D4C3B2A1", parsed as 0xD4C3B2A1. More than
		/// 8 characters, null or non-hex input gives 0.
		/// </summary>
		public static long SerialToLong(string serial) {
			try {
				if (serial.Length > 8) return 0;
				string s2 = serial;
				s2 = s2.PadLeft(8, '0');
				string resultado = "";
				for (int i = 0; i < s2.Length; i += 2) {
					resultado = s2.Substring(i, 2) + resultado;
				}
				return Int64.Parse(resultado, System.Globalization.NumberStyles.AllowHexSpecifier);
			} catch {
				return 0;
			}
		}

		/// <summary>
		/// Reads a fresh entity from the database by this wrapper's ID, separate from the in-memory
		/// entity.
		/// </summary>
		public Utilizador GetUserInBD() {
			return Utilizador.GetByID(ID);
		}

		public DateTime DataIncricao {
			get {
				return Entity.DataIncricao;
			}
			set {
				try {
					MioApplicationBase.Log("DataIncricao: 1");
					Entity.DataIncricao = value;
				} catch (Exception ee) { MioApplicationBase.Log("DataIncricao: 2 " + ee.ToString()); }
			}
		}

		public DateTime DataNascimento {
			get {
				return Entity.DataNascimento;
			}
			set {
				try {
					MioApplicationBase.Log("DataNascimento: 1");
					// Dates before 1 January 1900, such as an unset DateTime, are ignored and the
					// stored date stays.
					if (value >= new DateTime(1900, 1, 1)) Entity.DataNascimento = value;
				} catch (Exception ee) { MioApplicationBase.Log("DataNascimento: 2 " + ee.ToString()); }
			}
		}

		public string Email {
			get {
				return Entity.Email;
			}
			set {
				try {
					MioApplicationBase.Log("Email: 1");
					if (IsNotEmpty(value)) Entity.Email = value;
				} catch (Exception ee) { MioApplicationBase.Log("Email: 2 " + ee.ToString()); }
			}
		}

		public string EncEducacao {
			get {
				return Entity.EncEducacao;
			}
			set {
				try {
					MioApplicationBase.Log("EncEducacao: 1");
					if (IsNotEmpty(value)) Entity.EncEducacao = value;
				} catch (Exception ee) { MioApplicationBase.Log("EncEducacao: 2 " + ee.ToString()); }
			}
		}


		public bool HorarioTurma {
			get {
				return Entity.UtilizadorAnoLectivo.UsaHorarioTurma;
			}
			set {
				try {
					MioApplicationBase.Log("HorarioTurma: 1");
					// The value is written only when Config allows it, otherwise it is dropped
					// silently; the same gate applies to each per-year access flag below.
					if (Config.HorarioTurma) Entity.UtilizadorAnoLectivo.UsaHorarioTurma = value;
				} catch (Exception ee) { MioApplicationBase.Log("HorarioTurma: 2 " + ee.ToString()); }
			}
		}

		public string Localidade {
			get {
				return Entity.Localidade;
			}
			set {
				try {
					MioApplicationBase.Log("Localidade: 1");
					if (IsNotEmpty(value)) Entity.Localidade = value;
				} catch (Exception ee) { MioApplicationBase.Log("Localidade: 2 " + ee.ToString()); }
			}
		}

		public string Nacionalidade {
			get {
				return Entity.Nacionalidade;
			}
			set {
				try {
					MioApplicationBase.Log("Nacionalidade: 1");
					if (IsNotEmpty(value)) Entity.Nacionalidade = value;
				} catch (Exception ee) { MioApplicationBase.Log("Nacionalidade: 2 " + ee.ToString()); }
			}
		}

		public string Naturalidade {
			get {
				return Entity.Naturalidade;
			}
			set {
				try {
					MioApplicationBase.Log("Naturalidade: 1");
					if (IsNotEmpty(value)) Entity.Naturalidade = value;
				} catch (Exception ee) { MioApplicationBase.Log("Naturalidade: 2 " + ee.ToString()); }
			}
		}

		public string NContribuinte {
			get {
				return Entity.NContribuinte;
			}
			set {
				try {
					MioApplicationBase.Log("NContribuinte: 1");
					if (IsNotEmpty(value)) Entity.NContribuinte = value;
				} catch (Exception ee) { MioApplicationBase.Log("NContribuinte: 2 " + ee.ToString()); }
			}
		}

		public bool Sexo {
			get {
				// Any value other than M reads as false, and a false write stores F.
				return Entity.Sexo == Sexos.M;
			}
			set {
				try {
					MioApplicationBase.Log("Sexo: 1");
					Entity.Sexo = value ? Sexos.M : Sexos.F;
				} catch (Exception ee) { MioApplicationBase.Log("Sexo: 2 " + ee.ToString()); }
			}
		}

		public string TelCasa {
			get {
				return Entity.TelCasa;
			}
			set {
				try {
					MioApplicationBase.Log("TelCasa: 1");
					if (IsNotEmpty(value)) Entity.TelCasa = value;
				} catch (Exception ee) { MioApplicationBase.Log("TelCasa: 2 " + ee.ToString()); }
			}
		}

		public string Telemovel {
			get {
				return Entity.Telemovel;
			}
			set {
				try {
					MioApplicationBase.Log("Telemovel: 1");
					if (IsNotEmpty(value)) Entity.Telemovel = value;
				} catch (Exception ee) { MioApplicationBase.Log("Telemovel: 2 " + ee.ToString()); }
			}
		}

		public string TelEmprego {
			get {
				return Entity.TelEmprego;
			}
			set {
				try {
					MioApplicationBase.Log("TelEmprego: 1");
					if (IsNotEmpty(value)) Entity.TelEmprego = value;
				} catch (Exception ee) { MioApplicationBase.Log("TelEmprego: 2 " + ee.ToString()); }
			}
		}

		/// <summary>
		/// Excluded from copying by the attribute; the getter casts the entity's class to the
		/// wrapper type.
		/// </summary>
		[CopyIgnore]
		public WSTurma Turma {
			get {
				return (WSTurma)Entity.Turma;
			}
			set {
				try {
					MioApplicationBase.Log("Turma: 1");
				} catch (Exception ee) { MioApplicationBase.Log("Turma: 2 " + ee.ToString()); }
			}
		}

		public WSEscalao Escalao {
			get {
				return (WSEscalao)Entity.EscalaoPrincipal;
			}
			set {
				try {
					MioApplicationBase.Log("Escalao: 1");
					// Checks run in order: a null value, the global setting that forbids escalão
					// changes, then the user's current escalão being in the blocked list; any of
					// them leaves the escalão unchanged.
					if (value == null) return;
					if (MioApplication.SIGE.Params.Integracoes.SyncNaoAlteraEscalao) return;
					// The blocked-list check reads the user's current refEscalao, not the incoming
					// value, so a user already in a blocked escalão keeps it.
					if (value != null && value.Entity != null && MioConv.ExisteID(MioApplication.SIGE.Params.Integracoes.SyncEscaloesBloqueados, Entity.refEscalao)) return;
					if (value != null && value.Entity != null) {
						MioApplicationBase.Log("Escalao: a gravar " + value.ID);
						Entity.EscalaoPrincipal = value.Entity;
					} else {
						MioApplicationBase.Log("Escalao não existe");
					}
				} catch (Exception ee) { MioApplicationBase.Log("Escalao: 2 " + ee.ToString()); }
			}
		}

		public long EstablecimentoID {
			get {
				// Stored on the per-year record, so its value depends on which year record the
				// entity holds.
				return Entity.UtilizadorAnoLectivo.refEstabelecimento;
			}
			set {
				try {
					MioApplicationBase.Log("EstablecimentoID: 1");
					Entity.UtilizadorAnoLectivo.refEstabelecimento = value;
				} catch (Exception ee) { MioApplicationBase.Log("EstablecimentoID: 2 " + ee.ToString()); }
			}
		}

		#endregion

		public override Result<long> InsertOrUpdate(bool novo) {
			return base.InsertOrUpdate(novo);
		}

		/// <summary>
		/// A card number of 0, or -1 (none set on this wrapper), means no card and returns Ok(0)
		/// with no change. If the card found by number differs in number, serial or owner, all of
		/// the user's existing cards are force-deleted first. The card is then rewritten as an
		/// active default card without validity, owned by userid.
		/// </summary>
		public Result<long> UpdateCartao(long userid) {
			// Only a number set on this wrapper is saved; a wrapper built from an entity with card
			// number 0 also returns here.
			if (_CardNumber == 0 || _CardNumber == -1) return Result<long>.NewOk(0);
			cartao = new Cartao(Sige3AppBase.Database);
			cartao.SelectByCardNumber(_CardNumber);
			if (cartao != null) {
				if (_CardNumber != cartao.CardNumber || _CardSerial != cartao.Serial || userid != cartao.refUtilizador) {
					Entity.Cartoes.ForEach(p => p.ForceDelete());

					cartao.CardNumber = _CardNumber;
					cartao.Serial = _CardSerial;
					cartao.Tipo = CartaoTipo.Default;
					cartao.Estado = CartaoEstados.Activo;
					cartao.refUtilizador = userid;
					cartao.ValidadeActiva = false;
					if (cartao.UpdateOrInsert() == 0) return Result<long>.Error(cartao.ErrorMsg());
				}
				// When number, serial and owner already match, the existing card's id is returned
				// and nothing is written.
				return Result<long>.NewOk(cartao.CartaoID);
			}
			return Result<long>.NewOk(0);
		}

		#endregion

		#region Entity

		public string BI {
			get {
				return Entity.BI;
			}
			set {
				try {
					MioApplicationBase.Log("BI: 1");
					if (IsNotEmpty(value)) Entity.BI = value;
				} catch (Exception ee) { MioApplicationBase.Log("BI: 2 " + ee.ToString()); }
			}
		}

		public DateTime BIDataEmissao {
			get {
				return Entity.BIDataEmissao;
			}
			set {
				try {
					MioApplicationBase.Log("BIDataEmissao: 1");
					// Only dates with a year after 2000 are stored; for example a date in June
					// 2000 is ignored.
					if (value.Year > 2000) Entity.BIDataEmissao = value;
				} catch (Exception ee) { MioApplicationBase.Log("BIDataEmissao: 2 " + ee.ToString()); }
			}
		}

		public bool AcessoEscolar {
			get {
				return Entity.UtilizadorAnoLectivo.UsaAcessoEscolar;
			}
			set {
				try {
					MioApplicationBase.Log("AcessoEscolar: 1");
					if (Config.AcessoEscolar) Entity.UtilizadorAnoLectivo.UsaAcessoEscolar = value;
				} catch (Exception ee) { MioApplicationBase.Log("AcessoEscolar: 2 " + ee.ToString()); }
			}
		}

		public bool? SaidaLivre {
			get {
				return Entity.UtilizadorAnoLectivo.AcessoLivre;
			}
			set {
				try {
					// Null means "not sent" and leaves the stored flag unchanged; the nullable
					// setters below do the same.
					if (value == null) return;
					if (Config.SaidaLivre) Entity.UtilizadorAnoLectivo.AcessoLivre = value.Value;
				} catch (Exception ee) { MioApplicationBase.Log("SaidaLivre: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmoco {
			get {
				return Entity.UtilizadorAnoLectivo.AcessoAlmoco;
			}
			set {
				try {
					if (value != null) {
						// Shares the AutorizaSaidaAlmoco flag with the per-weekday setters that
						// follow, so one config switch gates all seven values.
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AcessoAlmoco = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmoco: 2 " + ee.ToString()); }
			}
		}

		public string NIB {
			get {
				return Entity.Custom.NIB;
			}
			set {
				// Unlike most setters, writes without checking for empty and without catching
				// exceptions.
				Entity.Custom.NIB = value;
			}
		}

		public bool? AutorizaSaidaAlmocoSeg {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoSeg;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoSeg = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoSeg: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmocoTer {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoTer;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoTer = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoTer: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmocoQua {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoQua;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoQua = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoQua: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmocoQui {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoQui;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoQui = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoQui: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmocoSex {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoSex;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoSex = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoSex: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmocoSab {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoSab;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoSab = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoSab: 2 " + ee.ToString()); }
			}
		}

		public bool? AutorizaSaidaAlmocoDom {
			get {
				return Entity.UtilizadorAnoLectivo.AlmocoDom;
			}
			set {
				try {
					if (value != null) {
						if (Config.AutorizaSaidaAlmoco) Entity.UtilizadorAnoLectivo.AlmocoDom = value.Value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("AutorizaSaidaAlmocoDom: 2 " + ee.ToString()); }
			}
		}

		public string WindowsUserName {
			get {
				return Entity.WindowsUserName;
			}
			set {
				try {
					MioApplicationBase.Log("WindowsUserName: 1");
					if (IsNotEmpty(value)) Entity.WindowsUserName = value;
				} catch (Exception ee) { MioApplicationBase.Log("WindowsUserName: 2 " + ee.ToString()); }
			}
		}

		public bool SaidaFuros {
			get {
				return Entity.UtilizadorAnoLectivo.AcessoFuros;
			}
			set {
				try {
					MioApplicationBase.Log("SaidaFuros: 1");
					if (Config.SaidaFuros) {
						Entity.UtilizadorAnoLectivo.AcessoFuros = value;
					}
				} catch (Exception ee) { MioApplicationBase.Log("SaidaFuros: 2 " + ee.ToString()); }
			}
		}

		public bool SaidaUltimoTempo {
			get {
				return Entity.UtilizadorAnoLectivo.AcessoUltimoTempo;
			}
			set {
				try {
					MioApplicationBase.Log("SaidaUltimoTempo: 1");
					if (Config.SaidaUltimoTempo) Entity.UtilizadorAnoLectivo.AcessoUltimoTempo = value;
				} catch (Exception ee) { MioApplicationBase.Log("SaidaUltimoTempo: 2 " + ee.ToString()); }
			}
		}

		public bool SaidaIntervalos {
			get {
				return Entity.UtilizadorAnoLectivo.AcessoIntervalos;
			}
			set {
				try {
					MioApplicationBase.Log("SaidaIntervalos: 1");
					if (Config.SaidaIntervalos) Entity.UtilizadorAnoLectivo.AcessoIntervalos = value;
				} catch (Exception ee) { MioApplicationBase.Log("SaidaIntervalos: 2 " + ee.ToString()); }
			}
		}

		public bool SaidaAcompanhado {
			get {
				return Entity.UtilizadorAnoLectivo.SaidaAcompanhado;
			}
			set {
				try {
					MioApplicationBase.Log("SaidaAcompanhado: 1");
					if (Config.SaidaAcompanhado) Entity.UtilizadorAnoLectivo.SaidaAcompanhado = value;
					MioApplicationBase.Log("SaidaAcompanhado: fim " + value + " | " + Config.SaidaAcompanhado);
				} catch (Exception ee) { MioApplicationBase.Log("SaidaAcompanhado: 2 " + ee.ToString()); }
			}
		}

		public string Pin {
			get {
				return Entity.Pin;
			}
			set {
				try {
					// Unlike the other string setters, writes nothing to the log before storing.
					if (!string.IsNullOrEmpty(value)) Entity.Pin = value;
				} catch (Exception ee) { MioApplicationBase.Log("Pin: 2 " + ee.ToString()); }
			}
		}

		public string CardSerial {
			get {
				return _CardSerial;
			}
			set {
				try {
					MioApplicationBase.Log("CardSerial: 1");
					// Stores only in the field; UpdateCartao compares it with the card's serial
					// and writes it.
					if (IsNotEmpty(value)) _CardSerial = value;
				} catch (Exception ee) { MioApplicationBase.Log("CardSerial: 2 " + ee.ToString()); }
			}
		}

		public string PassworEncarregado {
			get {
				return Entity.AcesoWeb;
			}
			set {
				try {
					if (IsNotEmpty(value)) {
						// Also stamps the current time as the last change of this value, only when
						// a non-empty value is written.
						Entity.AcesoWeb = value;
						Entity.DataAlteracaoPinEncarregado = Sige3AppBase.Now;
					}
				} catch (Exception ee) { MioApplicationBase.Log("PassworEncarregado: 2 " + ee.ToString()); }
			}
		}

		#region Funções

		/// <summary>
		/// Setter is empty, so this value is output only; the access list is pointed at this entity
		/// before IsIn is asked.
		/// </summary>
		[CopyIgnore]
		public bool EstaNaEscola {
			get {
				Entity.Acessos.ut = Entity;
				return Entity.Acessos.IsIn();
			}
			set {
			}
		}

		[CopyIgnore]
		/// <summary>
		/// Retorna o saldo na conta de serviços do aluno
		/// </summary>
		public decimal Saldo {
			get {
				// A user with no account reads as a balance of 0.
				if (Entity.Conta == null) return 0;
				return Entity.Conta.Saldo;
			}
			set {
			}
		}

		[CopyIgnore]
		public decimal SaldoManuais {
			get {
				// Reads the plan balance of the books account; no account or no plan gives 0, and
				// the subsidised balance below works the same way.
				UtilizadorConta conta = Entity.GetConta(ContaTipos.Manuais);
				if (conta == null || conta.Plano == null) return 0;
				return conta.Plano.Saldo;
			}
			set {
			}
		}

		[CopyIgnore]
		public decimal SaldoSubsidiado {
			get {
				UtilizadorConta conta = Entity.GetConta(ContaTipos.Subsidiada);
				if (conta == null || conta.Plano == null) return 0;
				return conta.Plano.Saldo;
			}
			set {
			}
		}

		/// <summary>
		/// Replaces a balance in one transaction: the existing balance is returned first, then
		/// valor is loaded. Any failure, including an unsupported account type thrown inside the
		/// try, rolls back and gives an error result.
		/// </summary>
		public static Result<bool> SetSaldo(long UtilizadorID, ContaTipos tipo, decimal valor) {
			try {
				var ut = WSUtilizador.GetByID(UtilizadorID);

				UtilizadorConta UtilizadorConta = null;
				switch (tipo) {
					case ContaTipos.Manuais:
						// The true argument is passed to each forced-account getter here, where
						// RetornarSaldo below passes false.
						UtilizadorConta = ut.Entity.GetForcedContaLivros(true);
						break;
					case ContaTipos.Subsidiada:
						UtilizadorConta = ut.Entity.GetForcedContaSubsidiada(true);
						break;
					case ContaTipos.VisitasEstudo:
						UtilizadorConta = ut.Entity.GetForcedContaVisitasEstudo(true);
						break;
					default:
						throw new Exception(MioResources.ImpossivelMudarSaldoContasTipo + ": " + tipo);
				}
				Sige3AppBase.Database.StartTransaction();
				var resRSaldo = UtilizadorConta.RetornarSaldo(false);
				// JaExistePlanoNoFecho and SaldoZero (nothing to return) are tolerated, and the load proceeds.
				if (!resRSaldo.IsOk() && resRSaldo.Result != RetornarSaldoResult.Results.JaExistePlanoNoFecho && resRSaldo.Result != RetornarSaldoResult.Results.SaldoZero) {
					Sige3AppBase.Database.Rollback();
					MioApplicationBase.LogCustomInFile("webService", "SetSaldo | RetornarSaldo > " + resRSaldo.ErrorMsg);
					return Result<bool>.Error(resRSaldo.ErrorMsg);
				}
				// Runs only after the return step succeeded or ended with one of the tolerated
				// results.
				var res1 = UtilizadorConta.Carregamento(false, valor);
				if (!res1.IsOk) {
					Sige3AppBase.Database.Rollback();
					MioApplicationBase.LogCustomInFile("webService", "SetSaldo | Carregamento > " + res1.Message);
					return Result<bool>.Error(res1.Message);
				}
				Sige3AppBase.Database.Commit();
				return Result<bool>.NewOk(true);
			} catch (Exception ee) {
				MioApplicationBase.Log(ee);
				Sige3AppBase.Database.Rollback();
				return Result<bool>.Error(ee);
			}
		}

		/// <summary>
		/// Returns the current balance in its own transaction; unlike SetSaldo, an unsupported type
		/// throws to the caller because the switch is outside the try.
		/// </summary>
		public static Result<bool> RetornarSaldo(long UtilizadorID, ContaTipos tipo) {
			var ut = WSUtilizador.GetByID(UtilizadorID);
			UtilizadorConta UtilizadorConta = null;
			switch (tipo) {
				case ContaTipos.Manuais:
					UtilizadorConta = ut.Entity.GetForcedContaLivros(false);
					break;
				case ContaTipos.Subsidiada:
					UtilizadorConta = ut.Entity.GetForcedContaSubsidiada(false);
					break;
				case ContaTipos.VisitasEstudo:
					UtilizadorConta = ut.Entity.GetForcedContaVisitasEstudo(false);
					break;
				default:
					throw new Exception(MioResources.ImpossivelMudarSaldoContasTipo + ": " + tipo);
			}
			try {
				Sige3AppBase.Database.StartTransaction();
				var resRSaldo = UtilizadorConta.RetornarSaldo(false);
				// Here every non-ok result fails, including the two that SetSaldo tolerates.
				if (!resRSaldo.IsOk()) {
					Sige3AppBase.Database.Rollback();
					return Result<bool>.Error(resRSaldo.ErrorMsg);
				}
				Sige3AppBase.Database.Commit();
				return Result<bool>.NewOk(true);
			} catch (Exception ee) {
				MioApplicationBase.Log(ee);
				Sige3AppBase.Database.Rollback();
				return Result<bool>.Error(ee);
			}
		}

		/// <summary>
		/// Builds a fine document for this user at the current time, using the fines series and the
		/// configured fine product, with one line of quantity 1 priced at Valor, then inserts and
		/// integrates it.
		/// </summary>
		public Result<bool> Multar(decimal Valor, string descricao) {
			var d = new Documento(Sige3AppBase.Database);
			var dtmp = Sige3AppBase.Now;
			d.FillUtilizador(MioApplication.SIGE.Params.Serie.GetSerie(dtmp, TipoConfiguracaoSerie.DefaultMultas), dtmp, Entity);
			d.Linhas.AddNormal(MioApplication.SIGE.Params.Integracoes.ProdutoMulta, descricao, 1, new PrecoProduto(Valor, 0, 0, 0));
			var res = d.InsertAndIntegrate(true, null, null);
			if (res.IsOk()) return Result<bool>.NewOk(true);
			return Result<bool>.Error(res.GetErrorMessage());
		}

		public void RemoveCartao() {
			Entity.Cartoes.ForEach(p => p.ForceDelete());
		}

		#endregion

		#endregion

		#region Aulas

		/// <summary>
		/// Upserts the discipline and the room by external id, then inserts one schedule row per
		/// listed user, links it to the room and then to the teacher. It stops at the first
		/// failure, and rows already inserted stay because no transaction is opened.
		/// </summary>
		public static Result<bool> SalvarBySalaProcessorLista(WSDisciplina disciplina, DateTime horai, DateTime horaf, DiasSemana dia, WSSala sala, string ProfessorExternalID, List<string> externalids) {
			try {
				Result<long> r;
				var d = Disciplina.GetByExternalID(disciplina.ExternalID);
				bool ins = true;
				// An existing discipline keeps its stored colours, since they are copied onto the
				// incoming object before the update.
				if (d != null && d.ID > 0) {
					disciplina.ID = d.ID;
					disciplina.ColorBack = d.ColorBack;
					disciplina.ColorText = d.ColorText;
					ins = false;
				}
				r = disciplina.InsertOrUpdate(ins);
				if (!r.Ok) return Result<bool>.Error(r.Message);

				disciplina.ID = r.Value;
				ins = true;
				var ss = Sala.GetByExternalID(sala.ExternalID);
				if (ss != null && ss.ID > 0) {
					sala.ID = ss.ID;
					ins = false;
				}
				r = sala.InsertOrUpdate(ins);

				if (!r.Ok) return Result<bool>.Error(r.Message);
				sala.ID = r.Value;
				for (int i = 0; i < externalids.Count; i++) {
					var u = Utilizador.GetByExternalID(externalids[i]);
					// External ids with no matching user are skipped without an error.
					if (u == null) {
						continue;
					}
					var h = new Horario(Sige3AppBase.Database);
					h.refUtilizador = u.UtilizadorID;
					h.refDisciplina = disciplina.ID;
					h.Inicio = horai;
					h.Fim = horaf;
					h.DiaDaSemana = dia;
					h.refAnoLectivo = Sige3AppBase.AnoLectivoID;
					if (h.Insert() <= 0) return Result<bool>.Error(h.ErrorMsg());
					// The id returned for the room link is then used as the key for the teacher
					// link.
					r = HorarioSala.SetByHorarioSala(h.ID, sala.ID);
					if (r.NotOk) return Result<bool>.Error(r.Message);
					r = HorarioSalaProfessor.SetByHorarioSalaProfessor(r.Value, ProfessorExternalID);
					if (r.NotOk) {
						MioApplicationBase.LogCustomInFile("webService", "SalvarListaHorarioSalaProfessor | Professor não encontrado: ExternalID > " + ProfessorExternalID);
						return Result<bool>.Error(r.Message);
					}
				}
				return Result<bool>.NewOk(true);
			} catch (Exception ee) {
				MioApplicationBase.Log(ee);
				return Result<bool>.Error(ee);
			}
		}

		#endregion
	}

}
