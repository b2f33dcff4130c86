/*
 * Operator entity that resolves its linked user and language from reference IDs, caching each
 * object and discarding the cache whenever the ID changes. Save checks run in a fixed order and
 * record the first failure in Error, which ErrorMsg turns into text. Further members query on
 * demand the postos the operator may enter, its alerts, unread-message state and security
 * profiles. SetProfiles rewrites the operator-profile link rows to match a given list and then
 * drops the cached profiles so they reload.
 */
using QuabeLor.Applications;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Types;
using BusinessLayer.ViewModels;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Applications.Infos;
using QuabeLor.Forms;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.MultiLanguage;
using System;
using QuabeLor.Business.Config.Operadores.Postos;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.RedeSIGE;
using QuabeLor.Business.Mensagens2;
using System.Linq;
using QuabeLor.ActivityLogs;
using QuabeLor.Business.Config.Aplicacoes.Operadores;
using QuabeLor.Business.Profiles;

namespace QuabeLor.Business.Config.Operadores
{
	[PersonalInfo("deleted", "PostoFilterActive", "refUtilizador", "refLanguage", "refPostoDefault", "OperadorGeral")]
	public class Operador : QuabeLor.Data.Sige3.corOperador, IOperatorBase, IParamValue
	{		
		/// <summary>
		/// Cached user for refUtilizador; the refUtilizador setter clears it so it never outlives
		/// the ID it was loaded for.
		/// </summary>
		private	Utilizador _utilizador;
		private string _nome;
		private string _grupo;
		private	Language _lingua;
		public Errors Error = Errors.none;
		private OperadorAlertaList _Alertas;
		public enum Errors
		{
			none,LinguaNull,UtilizadorNull,UtilizadorError
    	}
    	
    	#region Propriedades
		
		public Utilizador Utilizador
		{
			get {return GetUtilizador();}
			set {SetUtilizador(value);}
		}
		
		private Utilizador GetUtilizador()
		{
			if (_utilizador != null) return _utilizador;
			else
			{
				_utilizador = new Utilizador(Database);
				// A failed lookup leaves the cache null, so every later read queries the database
				// again.
				if (_utilizador.Select(refUtilizador) == false) _utilizador = null;
				return _utilizador;
			}
		}
		
		private void SetUtilizador(Utilizador value)
		{
			if (value == null) refUtilizador = 0;
			else refUtilizador = value.UtilizadorID;
		}
		
		/// <summary>
		/// Overridden so that any change of ID, including through SetUtilizador and
		/// InitFromReaderDefault, clears the cached user.
		/// </summary>
		public override long refUtilizador
		{
			get { return base.refUtilizador;}
			set 
			{
				base.refUtilizador = value;
				_utilizador = null;
			}
		}
		
		public string Nome
		{
			get {return GetNome();}
			set { _nome = value;}
		}
		
		/// <summary>
		/// With a linked user it returns the user's full name and discards any name set through
		/// Nome; without one it falls back to the stored name, then to the not-identified text.
		/// </summary>
		private string GetNome()
		{
			if (Utilizador == null)
			{
				if (_nome != null) return _nome;
				else return Strings.MioResources.NaoIdentificado;
			}
			
			_nome = null;
			return Utilizador.NomeCompleto;
		}

		public string Grupo
		{
			get {return GetGrupo();}
			set { _grupo = value;}
		}
		
		private string GetGrupo()
		{
			if (Utilizador == null)
			{
				return "";
			}

			return Utilizador.GrupoNome;
		}
		
		public Language Lingua
		{
			get {return GetLingua();}
			set {SetLingua(value);}
		}
		
		private Language GetLingua()
		{
			// When refLanguage is 0, every call reloads all languages from the global application
			// database and takes the first one, or null if there are none, ignoring any cached
			// value.
			if(refLanguage == 0)
			{
				LanguageList temp = new LanguageList(Sige3AppBase.Database);
				temp.SelectAll();
				_lingua = temp.FirstOrDefault();
			}              
			
			if (_lingua != null) return _lingua;
			else
			{
				_lingua = new Language(Database);
				// Otherwise the language is loaded by refLanguage from this entity's own Database
				// and stays cached until refLanguage changes.
				if (!_lingua.Select(refLanguage)) _lingua = null;
				return _lingua;
			}
		}
		
		private void SetLingua(Language value)
		{
			if (value == null) refLanguage = 0;
			else refLanguage = value.LanguageID;
			_lingua = null;
		}
		
		public override long refLanguage
		{
			get { return base.refLanguage;}
			set 
			{
				base.refLanguage = value;
				_lingua = null;
			}
		}
		
		public string LinguaNome
		{
			get { return GetLinguaNome();}
		}
		
		private string GetLinguaNome()
		{
			if (Lingua == null) return "";
			else return Lingua.Nome;
		}
		
		/// <summary>
		/// Runs a new query on every read; nothing is cached.
		/// </summary>
		public OperadorPostoList Postos
		{
			get 
			{
				return OperadorPostoList.SelectByOperador(Database, this);
			}
		}

		public bool IsAdmin
		{
			get
			{
				// Reflects the running application's flag, not any field of this operator record.
				return MioApplication.IsAdmin;
			}
		}

		public bool IsQuabeLor
		{
			get
			{
				return MioApplication.IsQuabeLor;
			}
		}

		public long NumCartao
		{
			get
			{
				return (Utilizador == null) ? 0 : Utilizador.CardNumber;
			}
		}

		public long NumProcesso
		{
			get
			{
				return (Utilizador == null) ? 0 : Utilizador.Processo;
			}

		}


		#endregion
		
		/// <summary>
		/// A new operator has no user and no language, so CanUpdate fails with LinguaNull until a
		/// language is set.
		/// </summary>
		public Operador(QuabeLor.Data.Sige3.Sige3Database db)
		:base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
			refUtilizador=0;
			refLanguage = 0;
			usern="";
			pw="";
		}
		
		public Operador Clone()
		{
			return (Operador) MemberwiseClone();
		}
		
		public bool Equals(Operador operador)
		{
			if (operador == null) return false;
			return operador.OperadorID == OperadorID;
		}
		
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.LinguaNull: return MioResources.Tem_de_escolher_a_lingua_do_operador;
				case Errors.UtilizadorNull: return MioResources.Tem_de_escolher_um_utilizador;
				case Errors.UtilizadorError: return MioResources.OperadorUtilizadorJaAtribuido;
			}
			return "";
		}

		public override bool NoError
		{
			get {return Error == Errors.none;}
		}
		
		/// <summary>
		/// Checks run in order, and each runs only while no error is set. For example, with
		/// refLanguage 0 and refUtilizador 0 only LinguaNull is reported.
		/// </summary>
		public override bool CanUpdate()
		{
			Error = Errors.none;
			if (NoError && refLanguage == 0) Error = Errors.LinguaNull;
			if (NoError && refUtilizador == 0) Error = Errors.UtilizadorNull;
			if (NoError && ExisteUtilizador()) Error = Errors.UtilizadorError;
			return NoError;
		}
		
		/// <summary>
		/// Loads every operator from the global database and returns true when another operator
		/// points at the same user. The row with this OperadorID is skipped, so saving this
		/// operator again does not conflict with itself.
		/// </summary>
		bool ExisteUtilizador()
		{
			OperadorList list = new OperadorList(Sige3AppBase.Database);
			list.SelectAll();
			
			for (int p = 0; p < list.Count; p++)
			{
				if (list[p].refUtilizador == refUtilizador && list[p].OperadorID != OperadorID) return true;
			}
			return false;	
		}
		
		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}
		
		/// <summary>
		/// These three getters rely on the row order of SelectDefault. GetDefault and GetAdmin both
		/// return the first row, but GetAdmin needs at least two rows, and GetQuabeLor returns the
		/// second. With one row, GetDefault returns it and the other two return null.
		/// </summary>
		public static Operador GetDefault(Sige3Database db)
		{
			OperadorList list = new OperadorList(db);
			list.SelectDefault();
			if (list.Count == 0) return null;
			return list[0];
		}
		
		public static Operador GetQuabeLor(Sige3Database db)
		{
			OperadorList list = new OperadorList(db);
			list.SelectDefault();
			if (list.Count < 2) return null;
			return list[1];
		}
		
		public static Operador GetAdmin(Sige3Database db)
		{
			OperadorList list = new OperadorList(db);
			list.SelectDefault();
			if (list.Count < 2) return null;
			return list[0];
		}
		
		public override string ToString()
		{
			return Nome;
		}
		
		public static Operador Select(Sige3Database db, long id)
		{
			Operador op = new Operador(db);
			if (op.Select(id)) return op;
			else return null;
		}
		
		/// <summary>
		/// If the base mapping throws, the row is read again by fixed column positions instead.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			try
			{
				return base.InitFromReader(dr);
			}
			catch
			{
				return InitFromReaderDefault(dr);
			}
		}
		
		/// <summary>
		/// Reads columns 0 to 10 in this exact order, so the reader must supply them in this
		/// layout.
		/// </summary>
		private bool InitFromReaderDefault(IMioDataReader dr)
		{
			deleted = (Deleteds)dr.GetInt32(0);//deleted
			ID = dr.GetInt64(1); //ID
			PC = dr.GetInt64(2);//PC
			PostoFilterActive = dr.GetBoolean(3);//PostoFilterActive
			pw = dr.GetString(4);//pw
			refLanguage = dr.GetInt64(5);//refLanguage
			refPostoDefault = dr.GetInt64(6);//refPostoDefault
			refUtilizador = dr.GetInt64(7);//refUtilizador
			UPD = dr.GetDateTime(8);//UPD
			usern = dr.GetString(9);//usern
			USR = dr.GetInt64(10);//USR

			return true;
		}

		/// <summary>
		/// Returns false when there is no linked user or no messages. Otherwise it returns true at
		/// the first row whose DataLeitura gives MioCompare.Dates(1990-01-01, DataLeitura) below 1.
		/// </summary>
		public bool MensagemNovaExists()
		{
			if (Utilizador == null) return false;

			MensagemDestinoList list = new MensagemDestinoList(Sige3AppBase.Database);
			list.SelectByDestinatario(Utilizador);
			if (list.Count == 0) return false;

			for (int i = 0; i < list.Count; i++)
			{
				if (MioCompare.Dates(new DateTime(1990, 01, 01), list[i].DataLeitura) < 1) return true;
			}
			return false;
		}


		public override IDBEntityListBase GetListInstance()
		{
			return new OperadorList(Database);
		}
		
		public override string DisplayName
		{
			get { return Nome; }
		}
		
		/// <summary>
		/// A null posto is refused, and with the filter off any posto is allowed. With the filter
		/// on, the assignments are queried on each call and matched by refPosto against posto.ID.
		/// </summary>
		public bool CanEnterPosto(Posto posto)
		{
			if (posto == null) return false;
			if (!PostoFilterActive) return true;
			OperadorPostoList list = OperadorPostoList.SelectByOperador(Database, this);
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].refPosto == posto.ID) return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the cached list after the first load; call GetAlertas directly to reload it and
		/// replace the cache.
		/// </summary>
		public OperadorAlertaList Alertas
		{
			get
			{
				if (_Alertas != null) return _Alertas;
				return GetAlertas();
			}
		}

		public OperadorAlertaList GetAlertas()
		{
			_Alertas = new OperadorAlertaList(Sige3AppBase.Database);
			_Alertas.SelectByOperador(this);

			return _Alertas;
		}


		/// <summary>
		/// Returns the first row matching the credentials from the global database, or null when
		/// none matches.
		/// </summary>
		public static Operador GetByloginPass(string login, string password)
		{
			OperadorList temp = new OperadorList(Sige3AppBase.Database);
			temp.SelectRowByUserPass(login, password);
			if (temp.Count == 0) return null;
			return temp[0];
		}

		public ProfileList _Profiles;
		/// <summary>
		/// Loaded once by ID and cached until SetProfiles resets it.
		/// </summary>
		public ProfileList Profiles
		{
			get
			{
				if (_Profiles == null)
				{
					_Profiles = new ProfileList(Sige3AppBase.Database);
					_Profiles.SelectByOperador(this.ID);
				}

				return _Profiles;
			}
		}


		/// <summary>
		/// First inserts a link row, with a log entry, for each profile in lista that is not in the
		/// cached Profiles. It then deletes, and logs, every stored link row whose profile is not
		/// in lista. Finally it clears the cache so the next Profiles read reflects the changes.
		/// </summary>
		public void SetProfiles(ProfileList lista)
		{
			foreach (var profile in lista)
			{
				if (!Profiles.Exists(p => p.ID == profile.ID))
				{
					OperadorProfile p = new OperadorProfile(Sige3AppBase.Database);
					p.refOperador = ID;
					p.refSecurityProfile = profile.ID;
					RegistoAcessoInformacaoHelper.Log("Perfil de segurança:" + profile.Nome + ", Operador:" + Nome, "Create", "secOperadorProfile");
					p.Insert();
				}
			}

			foreach (var pp in OperadorProfileList.GetByOperador(this))
			{
				if (!lista.Exists(p => p.ID == pp.refSecurityProfile))
				{
					pp.Delete();
					RegistoAcessoInformacaoHelper.Log("Perfil de segurança:" + pp.PerfilNome + ", Operador:" + Nome, "Delete", "secOperadorProfile");
				}
			}

			_Profiles = null;
		}
	}
}
