/*
 * Maps one tblMenuAgenda row to and from the database. InitFromReader copies fourteen reader
 * columns into the fields by ordinal. The Fill methods hand the base class twelve positional
 * values, with matching names and types, for insert, and update adds ID at the end. The column
 * order read back differs from the parameter order: the reader places ID third and UPD thirteenth,
 * while the parameter lists omit both. Any new column must be added in step to the reader, both
 * parameter lists, FillProperties and FillTypes.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMenuAgenda: a menu served on a date and meal period, with its booking rule and limit.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgenda : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private int _Limite = 0;

		private bool _LimiteAtivo = false;

		/// <summary>
		/// Like _USR, this is filled only by InitFromReader. Writes take Database.GetPC() and
		/// Database.GetUSR() instead of these fields.
		/// </summary>
		private long _PC = 0;

		/// <summary>
		/// Reference fields are stored as plain longs, and before a write each one passes through
		/// SetReference rather than going to the database as is.
		/// </summary>
		private long _refMenu = 0;

		private long _refMenuAgenda = 0;

		private long _refPeriodo = 0;

		private long _refRefeicaoAgenda = 0;

		private long _refRegra = 0;

		private bool _TodosRefeitorios = false;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblMenuAgenda(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual int Limite
		{
			get {return _Limite;}
			set {_Limite = value;}
		}

		public virtual bool LimiteAtivo
		{
			get {return _LimiteAtivo;}
			set {_LimiteAtivo = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refMenu
		{
			get {return _refMenu;}
			set {_refMenu = value;}
		}

		public virtual long refMenuAgenda
		{
			get {return _refMenuAgenda;}
			set {_refMenuAgenda = value;}
		}

		public virtual long refPeriodo
		{
			get {return _refPeriodo;}
			set {_refPeriodo = value;}
		}

		public virtual long refRefeicaoAgenda
		{
			get {return _refRefeicaoAgenda;}
			set {_refRefeicaoAgenda = value;}
		}

		public virtual long refRegra
		{
			get {return _refRegra;}
			set {_refRegra = value;}
		}

		public virtual bool TodosRefeitorios
		{
			get {return _TodosRefeitorios;}
			set {_TodosRefeitorios = value;}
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

		/// <summary>
		/// Order must match the insert procedure: Data, deleted, Limite, LimiteAtivo, PC, refMenu, refMenuAgenda, refPeriodo, refRefeicaoAgenda, refRegra, TodosRefeitorios, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Data is the only value run through GetValidDateTime before it is sent; the other
			// non-reference values go as stored.
			Parameters.Add(GetValidDateTime(_Data));
			// deleted is sent as its int value and read back with GetInt32, so both directions
			// rely on the same numbering.
			Parameters.Add((int)deleted);
			Parameters.Add(_Limite);
			Parameters.Add(_LimiteAtivo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refMenu));
			Parameters.Add(SetReference(_refMenuAgenda));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refRefeicaoAgenda));
			Parameters.Add(SetReference(_refRegra));
			Parameters.Add(_TodosRefeitorios);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Limite);
			Parameters.Add(_LimiteAtivo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refMenu));
			Parameters.Add(SetReference(_refMenuAgenda));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refRefeicaoAgenda));
			Parameters.Add(SetReference(_refRegra));
			Parameters.Add(_TodosRefeitorios);
			Parameters.Add(Database.GetUSR());
			// ID is appended after the twelve insert values, so it is the thirteenth parameter, at
			// index 12.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Data, deleted, ID, Limite, LimiteAtivo, PC, refMenu, refMenuAgenda, refPeriodo, refRefeicaoAgenda, refRegra, TodosRefeitorios, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			// ID is at ordinal 2 here, after Data and deleted, unlike its place at the end of the
			// update parameters.
			_ID = dr.GetInt64(2);
			_Limite = dr.GetInt32(3);
			_LimiteAtivo = dr.GetBoolean(4);
			_PC = dr.GetInt64(5);
			_refMenu = dr.GetInt64(6);
			_refMenuAgenda = dr.GetInt64(7);
			_refPeriodo = dr.GetInt64(8);
			_refRefeicaoAgenda = dr.GetInt64(9);
			_refRegra = dr.GetInt64(10);
			_TodosRefeitorios = dr.GetBoolean(11);
			// UPD is read back but never sent, so a value set on the property is not saved by
			// insert or update.
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Limite");
			propriedades.Add("LimiteAtivo");
			propriedades.Add("PC");
			propriedades.Add("refMenu");
			propriedades.Add("refMenuAgenda");
			propriedades.Add("refPeriodo");
			propriedades.Add("refRefeicaoAgenda");
			propriedades.Add("refRegra");
			propriedades.Add("TodosRefeitorios");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			// Limite is an int, so this entry is Int32 like deleted, not long like the reference
			// columns.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
		}
	}
}
