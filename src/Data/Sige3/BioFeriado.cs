/*
 * Maps one BioFeriado holiday row, tied to a holiday profile through refPerfilFeriado, between
 * fields and the database. InitFromReader reads eight columns including ID and UPD. The insert and
 * update builders send six values in one fixed order, and the update adds ID last. FillProperties
 * and FillTypes list the same six values in that order, so the three lists must be edited
 * together.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioFeriado: a holiday of a holiday profile (BioPerfilFeriado).
	/// </summary>
	[Serializable]
	public abstract class BioFeriado : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private string _Nome = "";

		private long _PC = 0;

		private long _refPerfilFeriado = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public BioFeriado(Sige3Database Database) : base(Database)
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

		public virtual long refPerfilFeriado
		{
			get {return _refPerfilFeriado;}
			set {_refPerfilFeriado = value;}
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
		/// Order must match the insert procedure: Data, deleted, Nome, PC, refPerfilFeriado, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// The holiday date goes through GetValidDateTime before it is sent, whereas the reader
			// stores the column value exactly as read.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			// The profile reference is wrapped by SetReference rather than sent as the raw long,
			// as every ref field is in these entities' builders.
			Parameters.Add(SetReference(_refPerfilFeriado));
			// PC and USR come from the database context, so the _PC and _USR fields hold only what
			// was read or set in memory and are not saved.
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refPerfilFeriado));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Data, deleted, ID, Nome, PC, refPerfilFeriado, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_refPerfilFeriado = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refPerfilFeriado");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Types line up one to one with FillProperties: Data is DateTime, deleted is Int32
			// because it is sent as (int), and the last three are long.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
