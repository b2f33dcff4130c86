/*
 * Maps one BioCodigoTna row between its fields and the database. InitFromReader fills the fields
 * from an eight-column result, while FillParametersInsert and FillParametersUpdate build
 * positional parameter lists for stored procedures. FillProperties and FillTypes describe the same
 * six written values, in the same order and with matching types, as the insert list. ID and UPD
 * are only read, never written, and PC and USR are written from the database context instead of
 * from the fields.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioCodigoTna: a time-and-attendance key code, its name and the access direction it records.
	/// </summary>
	[Serializable]
	public abstract class BioCodigoTna : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private int _Codigo = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private string _Nome = "";

		private long _PC = 0;

		private int _TipoAcesso = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public BioCodigoTna(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual int Codigo
		{
			get {return _Codigo;}
			set {_Codigo = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual int TipoAcesso
		{
			get {return _TipoAcesso;}
			set {_TipoAcesso = value;}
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
		/// Order must match the insert procedure: Codigo, deleted, Nome, PC, TipoAcesso, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			// PC is taken from Database.GetPC() at save time, so a value assigned to the PC
			// property is not what gets stored; the same holds for USR below.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_TipoAcesso);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			// The update list is the insert list unchanged, with ID appended as the seventh and
			// last parameter to identify the row.
			Parameters.Add(_Codigo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_TipoAcesso);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Codigo, deleted, ID, Nome, PC, TipoAcesso, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// The reader has two more columns than the parameter lists, ID and UPD, so positions
			// shift: Nome is parameter 2 but ordinal 3.
			_Codigo = dr.GetInt32(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_TipoAcesso = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("TipoAcesso");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
