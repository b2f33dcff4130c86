/*
 * Maps one row of the product-entry document-type table, which holds a name and an integer Tipo,
 * onto an object. InitFromReader reads seven columns by position. The insert and update methods
 * send five values, with update adding ID at the end. FillProperties and FillTypes describe those
 * five values in the same order. PC and USR are written from the database's values, not from the
 * fields, and UPD is never written.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEntradaProdutoTipoDocumento : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private long _PC = 0;

		private string _Nome = "";

		/// <summary>
		/// Tipo is a plain Int32 rather than an enum, so any integer stored in the column loads
		/// without a check.
		/// </summary>
		private Int32 _Tipo = 0;

		public tblEntradaProdutoTipoDocumento(Sige3Database Database) : base(Database)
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		public virtual Int32 Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// ID is appended last, after the five insert values.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = (long)dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = (long)dr.GetInt64(3);
			// Tipo is read with GetInt32, which matches the Int32 entry at index 3 in FillTypes.
			_Tipo = dr.GetInt32(4);
			_UPD = dr.GetDateTime(5);
			_USR = (long)dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Order: deleted, Nome, PC, Tipo, USR. This matches FillProperties and
		/// FillParametersInsert one to one.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
