/*
 * Represents one link between a posto and a refeitorio. The Posto and Refeitorio objects are
 * loaded lazily and kept in step with the refPosto and refRefeitorio columns. CanUpdate rejects a
 * missing refeitorio, or a second link of the same refeitorio to the same posto, and records the
 * reason in Error for ErrorMsg. Deletion is always allowed.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
	/// <summary>
	/// Classe de negócio para leitura, inserção, alteração e remoção de registos na tabela ConfigRefeitorioPostoLocal.
	/// </summary>
	public class ConfigRefeitorioPostoLocal : corConfigRefeitorioPostoLocal
	{
		private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
		private Refeitorio _refeitorio;

		public Errors Error;
		/// <summary>
		/// Enumeração de possíveis erros ao inserir ou alterar um registo na tabela ConfigRefeitorioPostoLocal.
		/// </summary>
		public enum Errors
		{
			none,
			refRefeitorioNull,
			DupRef
		}
		
		public ConfigRefeitorioPostoLocal(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
		{
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

        public Refeitorio Refeitorio
		{
		get { return GetRefeitorio(); }
			set { SetRefeitorio(value); }
		}
	
		private Refeitorio GetRefeitorio()
		{
			if (_refeitorio != null) return _refeitorio; //NAO ACTUALIZAR SE NAO COMPROMETE O FUNCIONAMENTO DAS TREE VIEWS
			_refeitorio = new Refeitorio(Database);
			// A failed Select puts the cache back to null, so a missing refeitorio is looked up
			// again on every read.
			if (!_refeitorio.Select(refRefeitorio)) _refeitorio = null;
			return _refeitorio;
		}
	
		private void SetRefeitorio(Refeitorio value)
		{
			// Null stores 0, which CanUpdate reports as refRefeitorioNull.
			if (value == null) refRefeitorio = 0; else refRefeitorio = value.ID;
		}

		public override long refRefeitorio 
		{
			get { return base.refRefeitorio; }
			// Clearing the cache here is what makes a changed reference load the new refeitorio on
			// the next read.
			set { base.refRefeitorio = value; _refeitorio = null; }
		}

		public string RefeitorioNome 
		{
			get { return GetRefeitorioNome(); }
		}
		
		private string GetRefeitorioNome()
		{
			if (Refeitorio == null) return "";
			return Refeitorio.Nome;
		}

		public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
		{
			get { return GetPosto(); }
			set { SetPosto(value); }
		}

		private QuabeLor.Business.Config.RedeSIGE.Postos.Posto GetPosto()
		{
			if (_posto != null) return _posto; //NAO ACTUALIZAR SE NAO COMPROMETE O FUNCIONAMENTO DAS TREE VIEWS
			_posto = new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Database);
			if (!_posto.Select(refPosto)) _posto = null;
			return _posto;
		}

		private void SetPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto value)
		{
			if (value == null) refPosto = 0; else refPosto = value.PostoID;
		}

		public override long refPosto
		{
			get { return base.refPosto; }
			// Same cache reset as refRefeitorio, applied to the posto.
			set { base.refPosto = value; _posto = null; }
		}

		public string PostoNome
		{
			get { return GetPostoNome(); }
		}

		private string _postoNome;
		private string GetPostoNome()
		{
			if (Posto == null) return "";
			_postoNome = Posto.Nome;
			return _postoNome;
		}

		/// <summary>
		/// Shallow copy: the clone starts with the same cached Posto and Refeitorio objects.
		/// </summary>
		public ConfigRefeitorioPostoLocal Clone()
		{
			return (ConfigRefeitorioPostoLocal)MemberwiseClone();
		}

		public bool Equals(ConfigRefeitorioPostoLocal configRefeitorioPostoLocal)
		{
			if (configRefeitorioPostoLocal == null) return false;
			return (configRefeitorioPostoLocal.ConfigRefeitorioPostoLocalID == ConfigRefeitorioPostoLocalID);
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.refRefeitorioNull:
					return QuabeLor.Strings.MioResources.TemEscolherUmRefeitorio;
				case Errors.DupRef:
					return QuabeLor.Strings.MioResources.Ja_existe_esta_configuracao;
			}
			
			return "";
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}
		
		public override bool CanUpdate()
		{
			Error = Errors.none;
			// The duplicate query runs only once a refeitorio is set. For example, refRefeitorio 0
			// yields refRefeitorioNull without touching the database.
			if (NoError && refRefeitorio == 0) Error = Errors.refRefeitorioNull;
			if (NoError && ExisteDuplicados()) Error = Errors.DupRef;
			return NoError;
		}
	
		private bool ExisteDuplicados()
		{
			// Reads through Sige3AppBase.Database, not this record's Database.
			ConfigRefeitorioPostoLocalList lconfigs = new ConfigRefeitorioPostoLocalList(Sige3AppBase.Database);
			lconfigs.SelectByPosto(refPosto);

			for (int i = 0; i < lconfigs.Count; i++)
			{
				// Example: posto 3 already has row ID 10 with refeitorio 2. Saving row 11 with
				// refeitorio 2 finds a duplicate. Saving row 10 itself with refeitorio 2 does not,
				// because its own ID is skipped.
				if (lconfigs[i].refRefeitorio == refRefeitorio && lconfigs[i].ID != ID) //RECORDAR Q OS POSTOS NÃO PODEM TER ID=0!!!!
					return true;
			}
			
			return false;
		}

		public override bool CanDelete()
		{
			// No rule blocks deletion. Error is only reset, so an earlier CanUpdate failure does
			// not linger.
			Error = Errors.none;
			return NoError;
		}
		
		/// <summary>
		/// Returns null when no row has this ID.
		/// </summary>
		public static ConfigRefeitorioPostoLocal GetByID(Sige3Database db, long ID)
		{
			ConfigRefeitorioPostoLocal item = new ConfigRefeitorioPostoLocal(db);
			if (!item.Select(ID)) return null;
			return item;
		}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new ConfigRefeitorioPostoLocalList(Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
	}
}
