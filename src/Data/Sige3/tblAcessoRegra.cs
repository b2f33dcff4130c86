/*
 * Holds one access rule row in memory and converts it to and from positional stored procedure
 * parameters and reader columns. InitFromReader fills every field from a reader in a fixed column
 * order. FillParametersInsert and FillParametersUpdate turn the fields back into parameter lists,
 * and FillProperties and FillTypes name and type the same ten insert values in the same order.
 * Writes take PC and USR from the Database object rather than from the row, and UPD is only read,
 * never sent.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblAcessoRegra: an access rule (type, level, anti-passback, temporary stay in minutes).
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegra : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private bool _AntiPassBack = false;

		private bool _BloqueiaTemporario = false;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private int _Nivel = 0;

		private string _Nome = "";

		private long _PC = 0;

		private int _Tempo = 0;

		private bool _Temporario = false;

		private int _Tipo = 0;

		/// <summary>
		/// Every field starts at 1 January 1800 until InitFromReader or a caller replaces it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblAcessoRegra(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// A second name for the row key: it reads and writes the same _ID field as ID, so setting
		/// either one changes both.
		/// </summary>
		public long AcessoRegraID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual bool AntiPassBack
		{
			get {return _AntiPassBack;}
			set {_AntiPassBack = value;}
		}

		public virtual bool BloqueiaTemporario
		{
			get {return _BloqueiaTemporario;}
			set {_BloqueiaTemporario = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual int Nivel
		{
			get {return _Nivel;}
			set {_Nivel = value;}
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

		public virtual int Tempo
		{
			get {return _Tempo;}
			set {_Tempo = value;}
		}

		public virtual bool Temporario
		{
			get {return _Temporario;}
			set {_Temporario = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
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
		/// Order must match the insert procedure: AntiPassBack, BloqueiaTemporario, deleted, Nivel, Nome, PC, Tempo, Temporario, Tipo, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_AntiPassBack);
			Parameters.Add(_BloqueiaTemporario);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nivel);
			Parameters.Add(_Nome);
			// Sends Database.GetPC() rather than _PC, so a value set through the PC property is
			// not sent. USR at the end works the same way.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tempo);
			Parameters.Add(_Temporario);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_AntiPassBack);
			Parameters.Add(_BloqueiaTemporario);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nivel);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tempo);
			Parameters.Add(_Temporario);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// The row key is appended as an eleventh parameter, after the same ten values the
			// insert sends.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order AntiPassBack, BloqueiaTemporario, deleted, ID, Nivel, Nome, PC, Tempo, Temporario, Tipo, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_AntiPassBack = dr.GetBoolean(0);
			_BloqueiaTemporario = dr.GetBoolean(1);
			// The integer column is cast straight to Deleteds. A number that has no named member
			// still casts without error.
			_deleted = (Deleteds) dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Nivel = dr.GetInt32(4);
			_Nome = dr.GetString(5);
			_PC = dr.GetInt64(6);
			_Tempo = dr.GetInt32(7);
			_Temporario = dr.GetBoolean(8);
			_Tipo = dr.GetInt32(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}

		/// <summary>
		/// The names line up by position with FillParametersInsert and FillTypes. A new column has
		/// to go at the same index in all three lists to keep them aligned.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("AntiPassBack");
			propriedades.Add("BloqueiaTemporario");
			propriedades.Add("deleted");
			propriedades.Add("Nivel");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Tempo");
			propriedades.Add("Temporario");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// The Int32 entries are deleted, Nivel, Tempo and Tipo. deleted is typed Int32 because it
		/// is sent as (int)deleted.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
