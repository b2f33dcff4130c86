/*
 * Maps one operator row to an abstract entity and back, and loads lists of such rows. Saving works
 * through parallel positional lists, all in the same order. FillProperties gives the column names,
 * FillTypes gives their types, and FillParametersInsert/FillParametersUpdate give the values.
 * InitFromReader refills the fields from a result row by ordinal, in an order that differs
 * slightly from the save order. The audit values PC and USR are read into fields but are written
 * from Database.GetPC() and Database.GetUSR(). corOperadorList fills itself by calling LoadFromSP
 * with a fixed name and an argument array.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace QuabeLor.Data.Sige3
{
	#region corOperador saving class
	[Serializable()]
	public abstract class corOperador : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Backs both ID and OperadorID, so assigning either property changes the other.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		/// <summary>
		/// UPD is filled only by InitFromReader and is absent from FillProperties and both
		/// parameter lists, so setting it has no effect on a save.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		/// <summary>
		/// _USR and _PC are set only from the reader; saves send Database.GetUSR() and
		/// Database.GetPC() in their place.
		/// </summary>
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private long _refLanguage = 0;
		private bool _PostoFilterActive = false;
		private string _usern = "";
		private string _pw = "";
		private long _refPostoDefault = 0;
		private bool _OperadorGeral = false;
		private bool _OperadorAdmin = false;
		private string _Salt = "";
		private DateTime _DataAlteracaoPassword = new DateTime(1800, 1, 1);
		private bool _Ativo = false;

		public corOperador(Sige3Database Database):base(Database){}

		public override long ID { get{ return _ID; } set { _ID = value; } }

		public long OperadorID { get{ return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get{ return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get{ return _UPD; } set { _UPD = value; } }

		public virtual long USR { get{ return _USR; } set { _USR = value; } }

		public virtual long PC { get{ return _PC; } set { _PC = value; } }

		public virtual long refUtilizador { get{ return _refUtilizador; } set { _refUtilizador = value; } }

		public virtual long refLanguage { get{ return _refLanguage; } set { _refLanguage = value; } }

		public virtual bool PostoFilterActive { get{ return _PostoFilterActive; } set { _PostoFilterActive = value; } }

		public virtual string usern { get{ return _usern; } set { _usern = value; } }

		public virtual string pw { get{ return _pw; } set { _pw = value; } }

		public virtual long refPostoDefault { get{ return _refPostoDefault; } set { _refPostoDefault = value; } }

		public virtual bool OperadorGeral { get{ return _OperadorGeral; } set { _OperadorGeral = value; } }

		public virtual bool OperadorAdmin { get{ return _OperadorAdmin; } set { _OperadorAdmin = value; } }

		public virtual string Salt { get{ return _Salt; } set { _Salt = value; } }

		public virtual DateTime DataAlteracaoPassword { get{ return _DataAlteracaoPassword; } set { _DataAlteracaoPassword = value; } }

		public virtual bool Ativo { get{ return _Ativo; } set { _Ativo = value; } }

		#region Properties and Methods

		/// <summary>
		/// Fourteen values, one per name in FillProperties and in the same position; the list is
		/// sorted by column name ignoring case. Inserting, removing or reordering a value here
		/// needs the same change in FillProperties, FillTypes and FillParametersUpdate.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Ativo);
			// The password-change date goes through GetValidDateTime, while the field itself
			// defaults to 1 January 1800.
			Parameters.Add(GetValidDateTime(_DataAlteracaoPassword));
			Parameters.Add((int)deleted);
			Parameters.Add(_OperadorAdmin);
			Parameters.Add(_OperadorGeral);
			// The current PC from Database is sent, not _PC, so a value assigned to the PC
			// property is not written.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PostoFilterActive);
			Parameters.Add(_pw);
			// refLanguage and refUtilizador pass through SetReference, but refPostoDefault two
			// lines down is added raw.
			Parameters.Add(SetReference(_refLanguage));
			Parameters.Add(_refPostoDefault);
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Salt);
			Parameters.Add(_usern);
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// Carries the same fourteen values as the insert in the same order, then ID as the
		/// fifteenth and last value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Ativo);
			Parameters.Add(GetValidDateTime(_DataAlteracaoPassword));
			Parameters.Add((int)deleted);
			Parameters.Add(_OperadorAdmin);
			Parameters.Add(_OperadorGeral);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PostoFilterActive);
			Parameters.Add(_pw);
			Parameters.Add(SetReference(_refLanguage));
			Parameters.Add(_refPostoDefault);
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Salt);
			Parameters.Add(_usern);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);

		}

		/// <summary>
		/// Columns are read by fixed ordinal, and the order is not the save order. ID sits at 5,
		/// between OperadorGeral and PC, and UPD sits at 13. A result set with columns in another
		/// order would fill the wrong fields.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Ativo = dr.GetBoolean (0);
			_DataAlteracaoPassword = dr.GetDateTime (1);
			// The enum travels as an int both ways, matching the (int)deleted casts in the saves
			// and the typeof(int) entry in FillTypes.
			_deleted =  (Deleteds)dr.GetInt32 (2);
			_OperadorAdmin = dr.GetBoolean (3);
			_OperadorGeral = dr.GetBoolean (4);
			_ID = dr.GetInt64 (5);
			_PC = dr.GetInt64 (6);
			_PostoFilterActive = dr.GetBoolean (7);
			_pw = dr.GetString (8);
			_refLanguage = dr.GetInt64 (9);
			_refPostoDefault = dr.GetInt64 (10);
			_refUtilizador = dr.GetInt64 (11);
			_Salt = dr.GetString (12);
			_UPD = dr.GetDateTime (13);
			_usern = dr.GetString (14);
			_USR = dr.GetInt64 (15);
			return true;
		}

		/// <summary>
		/// The names match the parameter order exactly and leave out ID and UPD.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Ativo");
			propriedades.Add("DataAlteracaoPassword");
			propriedades.Add("deleted");
			propriedades.Add("OperadorAdmin");
			propriedades.Add("OperadorGeral");
			propriedades.Add("PC");
			propriedades.Add("PostoFilterActive");
			propriedades.Add("pw");
			propriedades.Add("refLanguage");
			propriedades.Add("refPostoDefault");
			propriedades.Add("refUtilizador");
			propriedades.Add("Salt");
			propriedades.Add("usern");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Each type pairs by position with the name in FillProperties. For example, the third
		/// entry, int, belongs to "deleted", and the eighth, string, belongs to "pw".
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}

		#endregion

	}
	#endregion

	#region corOperador list class
	[Serializable()]
	public abstract class corOperadorList<T> : DBEntityListBase<T, Sige3Database> where T : corOperador
	{
		public corOperadorList(Sige3Database Database):base(Database){}

		/// <summary>
		/// Each selector hands LoadFromSP a name and an argument array whose order must match what
		/// that name expects.
		/// </summary>
		public void SelectByrefUtilizador(long refUtilizador)
		{
			LoadFromSP("corOperador_SelectByrefUtilizador", new object[] { refUtilizador });
		}

		public void SelectByrefLanguage(long refLanguage)
		{
			LoadFromSP("corOperador_SelectByrefLanguage", new object[] { refLanguage });
		}

		public void SelectRowAll1()
		{
			// An empty argument array is passed for selectors without parameters.
			LoadFromSP("corOperador_clist_SelectRowAll1", new object[] {  });
		}

		public void SelectRowByAplicacaoKey(long AplicacaoKeyID)
		{
			LoadFromSP("corOperador_clist_SelectRowByAplicacaoKey", new object[] { AplicacaoKeyID });
		}

		public void SelectRowByUserPass(string login, string password)
		{
			// The login is passed first and the password second.
			LoadFromSP("corOperador_clist_SelectRowByUserPass", new object[] { login, password });
		}

		public void SelectRowDefault()
		{
			LoadFromSP("corOperador_clist_SelectRowDefault", new object[] {  });
		}

	}
	#endregion

}
