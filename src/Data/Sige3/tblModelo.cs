/*
 * Maps one tblModelo row to an object by supplying the overrides DBEntityBase uses to write and
 * read it. The two FillParameters methods build positional argument lists, and InitFromReader
 * copies a result row by ordinal. FillProperties and FillTypes describe the written columns as two
 * lists aligned by index. In every list the column names run in case-insensitive alphabetical
 * order, which keeps the positions in step.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblModelo: a model user (process number, name, NIF).
	/// </summary>
	[Serializable]
	public abstract class tblModelo : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private string _NIF = "";

		private string _Nome = "";

		private long _PC = 0;

		private long _Processo = 0;

		/// <summary>
		/// 1800-01-01 stands for an unset UPD; only InitFromReader replaces it, since neither
		/// parameter list sends UPD.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblModelo(Sige3Database Database) : base(Database)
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

		public virtual string NIF
		{
			get {return _NIF;}
			set {_NIF = value;}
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

		public virtual long Processo
		{
			get {return _Processo;}
			set {_Processo = value;}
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
		/// Order must match the insert procedure: deleted, NIF, Nome, PC, Processo, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_NIF);
			Parameters.Add(_Nome);
			// PC and USR are taken from Database.GetPC and GetUSR at save time, not from _PC and
			// _USR, so values set on those properties are not what gets written.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Processo);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_NIF);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Processo);
			Parameters.Add(Database.GetUSR());
			// This is the insert list with ID appended last, so an update has seven arguments and
			// ID sits at index 6.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, NIF, Nome, PC, Processo, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_NIF = dr.GetString(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_Processo = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		/// <summary>
		/// Names the six written columns in insert order; ID and UPD are left out because neither
		/// is sent.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("NIF");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Processo");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Aligned by index with FillProperties; deleted is Int32 because the enum is sent as
			// an int cast.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
