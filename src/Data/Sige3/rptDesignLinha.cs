/*
 * Maps one database row describing a line (X/Y position, length-style size and thickness) to an
 * object and back. InitFromReader reads nine columns by fixed ordinal. The insert and update
 * parameter lists follow the same alphabetical order as FillProperties and FillTypes, with PC and
 * USR taken from the Database and UPD never sent.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	
	using QuabeLor; // for Deleteds enum
	
	
	/// <summary>
    /// Base class for Sige3.rptDesignLinha.
	/// </summary>
	[Serializable]
	public abstract class rptDesignLinha : DBEntityBase<Sige3Database>
	{
		private long		_ID = 0;
		private Deleteds	_deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Holds 1800-01-01 until a row is read, since UPD is not among the saved values.
		/// </summary>
		private DateTime	_UPD = new DateTime(1800,1,1);
		private long		_USR = 0;
		private long		_PC = 0;
		private int		_PosicaoX = 0;
		private int		_Tamanho = 0;
		private int		_Grossura = 0;
		private int		_PosicaoY = 0;

		public rptDesignLinha(Sige3Database Database) : base(Database) { }

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual int PosicaoX
		{
			get { return _PosicaoX; }
			set { _PosicaoX = value; }
		}

		public virtual int Tamanho
		{
			get { return _Tamanho; }
			set { _Tamanho = value; }
		}

		public virtual int Grossura
		{
			get { return _Grossura; }
			set { _Grossura = value; }
		}

		public virtual int PosicaoY
		{
			get { return _PosicaoY; }
			set { _PosicaoY = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Seven values in alphabetical order (deleted, Grossura, PC, PosicaoX, PosicaoY,
			// Tamanho, USR), matching FillProperties and FillTypes entry by entry.
			Parameters.Add((int)deleted);
			Parameters.Add(_Grossura);
			// PC and USR are the Database's current values, not the _PC and _USR fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PosicaoX);
			Parameters.Add(_PosicaoY);
			Parameters.Add(_Tamanho);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Grossura);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PosicaoX);
			Parameters.Add(_PosicaoY);
			Parameters.Add(_Tamanho);
			Parameters.Add(Database.GetUSR());
			// ID is appended only on update, after the seven shared values.
			Parameters.Add(ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Nine ordinals in alphabetical order, with ID at 2 and UPD at 7 in addition to the
			// saved columns; a result set in another order would fill the wrong fields.
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_Grossura = dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_PosicaoX = dr.GetInt32(4);
			_PosicaoY = dr.GetInt32(5);
			_Tamanho = dr.GetInt32(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Grossura");
			propriedades.Add("PC");
			propriedades.Add("PosicaoX");
			propriedades.Add("PosicaoY");
			propriedades.Add("Tamanho");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// The first type is int because deleted is sent as its int value.
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}
}
