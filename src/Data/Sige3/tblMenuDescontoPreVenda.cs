/*
 * Maps one tblMenuDescontoPreVenda row, tying a menu to a class and escalão reference with a
 * TipoDesconto and a double Valor. InitFromReader reads ten columns by ordinal. The Fill methods
 * give the eight written values in one shared order for insert parameters, names and types, and
 * update appends ID. Valor comes after USR in every list, so its position must be kept when
 * columns are added.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMenuDescontoPreVenda: a pre-sale discount on a menu for a user class or escalão (type 1 a fixed value, otherwise a percentage).
	/// </summary>
	[Serializable]
	public abstract class tblMenuDescontoPreVenda : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// Only InitFromReader fills _PC and _USR. Writes send Database.GetPC() and
		/// Database.GetUSR() instead, so values assigned here are not saved.
		/// </summary>
		private long _PC = 0;

		private long _refClasse = 0;

		private long _refEscalao = 0;

		private long _refMenu = 0;

		private int _TipoDesconto = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		/// <summary>
		/// Valor is held as a double and read with GetDouble. Its meaning depends on TipoDesconto,
		/// which this class stores but never interprets.
		/// </summary>
		private double _Valor = 0;

		public tblMenuDescontoPreVenda(Sige3Database Database) : base(Database)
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refClasse
		{
			get {return _refClasse;}
			set {_refClasse = value;}
		}

		public virtual long refEscalao
		{
			get {return _refEscalao;}
			set {_refEscalao = value;}
		}

		public virtual long refMenu
		{
			get {return _refMenu;}
			set {_refMenu = value;}
		}

		public virtual int TipoDesconto
		{
			get {return _TipoDesconto;}
			set {_TipoDesconto = value;}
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

		public virtual double Valor
		{
			get {return _Valor;}
			set {_Valor = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: deleted, PC, refClasse, refEscalao, refMenu, TipoDesconto, USR, Valor.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// The three references go through SetReference in the order refClasse, refEscalao,
			// refMenu, the same order FillProperties lists them.
			Parameters.Add(SetReference(_refClasse));
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refMenu));
			Parameters.Add(_TipoDesconto);
			Parameters.Add(Database.GetUSR());
			// Valor is the last insert value, after USR, so the insert list ends at index 7.
			Parameters.Add(_Valor);
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refClasse));
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refMenu));
			Parameters.Add(_TipoDesconto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			// ID follows Valor as the ninth update parameter, at index 8.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, PC, refClasse, refEscalao, refMenu, TipoDesconto, UPD, USR, Valor.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refClasse = dr.GetInt64(3);
			_refEscalao = dr.GetInt64(4);
			_refMenu = dr.GetInt64(5);
			_TipoDesconto = dr.GetInt32(6);
			// UPD sits at ordinal 7 and is only read back; it is not among the written values.
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			_Valor = dr.GetDouble(9);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refClasse");
			propriedades.Add("refEscalao");
			propriedades.Add("refMenu");
			propriedades.Add("TipoDesconto");
			propriedades.Add("USR");
			propriedades.Add("Valor");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
		}
	}
}
