/*
 * Maps one access-rule-to-user-group row between the database and this object. Loads go through
 * InitFromReader, which copies columns by ordinal into the private fields. Saves go through
 * FillParametersInsert or FillParametersUpdate, which build positional parameter lists, while
 * FillProperties and FillTypes give a name and a type for each insert parameter in the same order.
 * These lists must stay aligned entry by entry, and UPD is read but never sent.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblAcessoRegraUtilizadorGrupo: an access rule given to a user group, with its validity.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraUtilizadorGrupo : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private int _Ordem = 0;

		private long _PC = 0;

		private long _refAcessoRegra = 0;

		private long _refUtilizadorGrupo = 0;

		private int _tipoproduto = 0;

		/// <summary>
		/// The three date fields start at 1 January 1800, so an object that was never loaded still
		/// sends that value, after GetValidDateTime, rather than DateTime's default of year 1.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		/// <summary>
		/// UtilizaValidade, ValidadeInicio, ValidadeFim and ValidadeFimActiva are stored and sent
		/// as given; nothing in this class checks that the start falls before the end or ties the
		/// flags to the dates.
		/// </summary>
		private bool _UtilizaValidade = false;

		private DateTime _ValidadeFim = new DateTime(1800, 1, 1);

		private bool _ValidadeFimActiva = false;

		private DateTime _ValidadeInicio = new DateTime(1800, 1, 1);

		public tblAcessoRegraUtilizadorGrupo(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual int Ordem
		{
			get {return _Ordem;}
			set {_Ordem = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refAcessoRegra
		{
			get {return _refAcessoRegra;}
			set {_refAcessoRegra = value;}
		}

		public virtual long refUtilizadorGrupo
		{
			get {return _refUtilizadorGrupo;}
			set {_refUtilizadorGrupo = value;}
		}

		public virtual int tipoproduto
		{
			get {return _tipoproduto;}
			set {_tipoproduto = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		public virtual bool UtilizaValidade
		{
			get {return _UtilizaValidade;}
			set {_UtilizaValidade = value;}
		}

		public virtual DateTime ValidadeFim
		{
			get {return _ValidadeFim;}
			set {_ValidadeFim = value;}
		}

		public virtual bool ValidadeFimActiva
		{
			get {return _ValidadeFimActiva;}
			set {_ValidadeFimActiva = value;}
		}

		public virtual DateTime ValidadeInicio
		{
			get {return _ValidadeInicio;}
			set {_ValidadeInicio = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: deleted, Ordem, PC, refAcessoRegra, refUtilizadorGrupo, tipoproduto, USR, UtilizaValidade, ValidadeFim, ValidadeFimActiva, ValidadeInicio.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Deleteds goes out as its integer value and InitFromReader casts it back, so
			// renumbering the enum would change what stored rows mean.
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			// PC and USR are taken from Database at save time, not from the _PC and _USR fields,
			// so setting the PC or USR property does not change what is written.
			Parameters.Add(Database.GetPC());
			// Both reference IDs pass through SetReference before being sent; the long in the
			// field is passed by value and stays as it was.
			Parameters.Add(SetReference(_refAcessoRegra));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(_tipoproduto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_UtilizaValidade);
			Parameters.Add(GetValidDateTime(_ValidadeFim));
			Parameters.Add(_ValidadeFimActiva);
			Parameters.Add(GetValidDateTime(_ValidadeInicio));
		}

		/// <summary>
		/// Sends the same eleven values in the same order as FillParametersInsert, then appends ID
		/// as the twelfth and final parameter; a column added to one list must be added to the
		/// other at the same place.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoRegra));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(_tipoproduto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_UtilizaValidade);
			Parameters.Add(GetValidDateTime(_ValidadeFim));
			Parameters.Add(_ValidadeFimActiva);
			Parameters.Add(GetValidDateTime(_ValidadeInicio));
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, Ordem, PC, refAcessoRegra, refUtilizadorGrupo, tipoproduto, UPD, USR, UtilizaValidade, ValidadeFim, ValidadeFimActiva, ValidadeInicio.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Ordem = dr.GetInt32(2);
			_PC = dr.GetInt64(3);
			_refAcessoRegra = dr.GetInt64(4);
			_refUtilizadorGrupo = dr.GetInt64(5);
			_tipoproduto = dr.GetInt32(6);
			// UPD at ordinal 7 is loaded here only; it appears in neither parameter list, so
			// saving this object never sends it.
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			_UtilizaValidade = dr.GetBoolean(9);
			_ValidadeFim = dr.GetDateTime(10);
			_ValidadeFimActiva = dr.GetBoolean(11);
			_ValidadeInicio = dr.GetDateTime(12);
			// Returns true unconditionally; no column is checked before it is copied.
			return true;
		}

		/// <summary>
		/// Names match the insert parameters one for one, in the same order, and leave out ID and
		/// UPD, which FillParametersInsert never sends.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("refAcessoRegra");
			propriedades.Add("refUtilizadorGrupo");
			propriedades.Add("tipoproduto");
			propriedades.Add("USR");
			propriedades.Add("UtilizaValidade");
			propriedades.Add("ValidadeFim");
			propriedades.Add("ValidadeFimActiva");
			propriedades.Add("ValidadeInicio");
		}

		/// <summary>
		/// Each type matches the value at the same position in FillParametersInsert, e.g. entry 8
		/// is bool for UtilizaValidade and entry 9 is DateTime for ValidadeFim.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
		}
	}
}
