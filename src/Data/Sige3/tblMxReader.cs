/*
 * Maps a tblMxReader row to an object through the overrides DBEntityBase uses to write and read
 * it. The row holds a named reader with its settings and one refPosto reference. Ten values are
 * written on insert and eleven on update, with ID last, and twelve columns are read by ordinal.
 * Every list keeps case-insensitive alphabetical order of the names, so TipoAccesso follows Tipo
 * and, in the reader, IP follows ID.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMxReader: a network card reader (address, port, workstation, mode, type, direction).
	/// </summary>
	[Serializable]
	public abstract class tblMxReader : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// IP is held as a string and Porto as an int; this class neither parses nor range-checks
		/// either one.
		/// </summary>
		private string _IP = "";

		private int _Modo = 0;

		private string _Nome = "";

		private long _PC = 0;

		private int _Porto = 0;

		private long _refPosto = 0;

		private int _Tipo = 0;

		private int _TipoAccesso = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblMxReader(Sige3Database Database) : base(Database)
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

		public virtual string IP
		{
			get {return _IP;}
			set {_IP = value;}
		}

		public virtual int Modo
		{
			get {return _Modo;}
			set {_Modo = value;}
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

		public virtual int Porto
		{
			get {return _Porto;}
			set {_Porto = value;}
		}

		public virtual long refPosto
		{
			get {return _refPosto;}
			set {_refPosto = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}

		public virtual int TipoAccesso
		{
			get {return _TipoAccesso;}
			set {_TipoAccesso = value;}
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
		/// Order must match the insert procedure: deleted, IP, Modo, Nome, PC, Porto, refPosto, Tipo, TipoAccesso, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_IP);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Porto);
			// refPosto alone passes through SetReference; the other ints and strings are added as
			// they are.
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(_Tipo);
			Parameters.Add(_TipoAccesso);
			// As with PC, USR comes from the Database at save time, so the USR property is not
			// what gets written.
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_IP);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Porto);
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(_Tipo);
			Parameters.Add(_TipoAccesso);
			Parameters.Add(Database.GetUSR());
			// ID is the eleventh and last update argument.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, IP, Modo, Nome, PC, Porto, refPosto, Tipo, TipoAccesso, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			// IP is ordinal 2 here because ID holds ordinal 1; in the insert list IP is index 1,
			// since ID is not written.
			_IP = dr.GetString(2);
			_Modo = dr.GetInt32(3);
			_Nome = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_Porto = dr.GetInt32(6);
			_refPosto = dr.GetInt64(7);
			_Tipo = dr.GetInt32(8);
			_TipoAccesso = dr.GetInt32(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("IP");
			propriedades.Add("Modo");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Porto");
			propriedades.Add("refPosto");
			propriedades.Add("Tipo");
			propriedades.Add("TipoAccesso");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Aligned by index with FillProperties: deleted, Modo, Porto, Tipo and TipoAccesso are
		/// Int32, IP and Nome are string, and PC, refPosto and USR are long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
