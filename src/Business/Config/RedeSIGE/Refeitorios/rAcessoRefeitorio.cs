/*
 * Represents one refeitorio access record with a lazily loaded Refeitorio, and Registar writes new
 * access rows for a user. Its Errors enum has only none, so CanUpdate and CanDelete return true
 * and ErrorMsg returns an empty string.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
	/// <summary>
	/// Classe de negócio para leitura, inserção, alteração e remoção de registos na tabela Acesso.
	/// </summary>
	public class rAcessoRefeitorio : regAcessoRefeitorio
	{
		private Refeitorio _refeitorio;

		public Errors Error;
		/// <summary>
		/// Enumeração de possíveis erros ao inserir ou alterar um registo na tabela Acesso.
		/// </summary>
		public enum Errors
		{
			none,
		}
		
		public rAcessoRefeitorio(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
		{
			deleted = Deleteds.NotDeleted;
			UPD = QuabeLor.Types.MioTime.Now;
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
			// A failed Select leaves the cache null, so a missing refeitorio is queried on every
			// read of Refeitorio or RefeitorioNome.
			if (!_refeitorio.Select(refRefeitorio)) _refeitorio = null;
			return _refeitorio;
		}
	
		private void SetRefeitorio(Refeitorio value)
		{
			if (value == null) refRefeitorio = 0; else refRefeitorio = value.ID;
		}

		public override long refRefeitorio 
		{
			get { return base.refRefeitorio; }
			// Clearing the cache makes the next read load the refeitorio for the new reference.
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

		public rAcessoRefeitorio Clone()
		{
			return (rAcessoRefeitorio)MemberwiseClone();
		}
		
		public bool Equals(rAcessoRefeitorio rAcessoRefeitorio)
		{
			if (rAcessoRefeitorio == null) return false;
			return (rAcessoRefeitorio.ID == ID);
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				
				default:
					return "";
			}
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}
		
		public override bool CanUpdate()
		{
			Error = Errors.none;
			return NoError;
		}
		
		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}
		
		public static rAcessoRefeitorio GetByID(Sige3Database db, long ID)
		{
			rAcessoRefeitorio item = new rAcessoRefeitorio(db);
			if (!item.Select(ID)) return null;
			return item;
		}
		
		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new AcessoRefeitorioList(Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Writes quant separate rows, one Insert each. For example, quant 3 gives three rows with
		/// the same refeitorio, user, escalao, period and product. Their data is read from
		/// Sige3AppBase.Now on each pass. A quant of 0 or below writes nothing, and a null
		/// utilizador returns before any row is made.
		/// </summary>
		public static void Registar(QuabeLor.Business.Utilizadores.Utilizador utilizador, long refeitorioid, int quant, long escalao, long periodoId = 0, long produtoId = 0)
		{
			if (utilizador == null) return;

			rAcessoRefeitorio r;
			for (int i=0; i < quant; i++)
			{
				// Each row is built on the application-wide database rather than one passed in.
				r = new rAcessoRefeitorio(Sige3AppBase.Database);
				r.refRefeitorio = refeitorioid;
				r.refutilizador = utilizador.ID;
				r.data = Sige3AppBase.Now;
				r.refEscalao = escalao;
				// periodoId and produtoId are 0 when the caller leaves them out.
				r.refPeriodo = periodoId;
				r.refProduto = produtoId;
				r.Insert();
			}
		}
	}
}
