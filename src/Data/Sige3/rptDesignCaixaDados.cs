/*
 * Maps one database row of layout data (positions, size, font reference, label and text) to an
 * object and back. A read fills every field from fixed column ordinals in InitFromReader. A save
 * sends values through FillParametersInsert or FillParametersUpdate, whose entries match
 * FillProperties and FillTypes one for one. PC and USR are written from the Database's current
 * values rather than from the object's own fields, and UPD is only ever read, never sent.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	
	using QuabeLor; // for Deleteds enum
	
	
	/// <summary>
    /// Base class for Sige3.rptDesignCaixaDados.
	/// </summary>
	[Serializable]
	public abstract class rptDesignCaixaDados : DBEntityBase<Sige3Database>
	{
		private long		_ID = 0;
		private Deleteds	_deleted = Deleteds.NotDeleted;
		/// <summary>
		/// A new object keeps 1800-01-01 here until InitFromReader sets it, since no insert or
		/// update parameter carries UPD.
		/// </summary>
		private DateTime	_UPD = new DateTime(1800,1,1);
		private long		_USR = 0;
		private long		_PC = 0;
		private int		_PosicaoX = 0;
		private int		_Tamanho = 0;
		private long		_refFont = 0;
		private string		_Designacao = "";
		private bool		_MostraDesignacao = false;
		private int		_PosicaoY = 0;
		private int		_Altura = 0;
		private string		_Texto = "";

		public rptDesignCaixaDados(Sige3Database Database) : base(Database) { }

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

		public virtual long refFont
		{
			get { return _refFont; }
			set { _refFont = value; }
		}

		public virtual string Designacao
		{
			get { return _Designacao; }
			set { _Designacao = value; }
		}

		public virtual bool MostraDesignacao
		{
			get { return _MostraDesignacao; }
			set { _MostraDesignacao = value; }
		}

		public virtual int PosicaoY
		{
			get { return _PosicaoY; }
			set { _PosicaoY = value; }
		}

		public virtual int Altura
		{
			get { return _Altura; }
			set { _Altura = value; }
		}

		public virtual string Texto
		{
			get { return _Texto; }
			set { _Texto = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Keep this order identical to FillProperties and FillTypes, which list the same
			// eleven values in the same alphabetical order (Altura through USR).
			Parameters.Add(_Altura);
			// The enum is sent as its int value, matching the int entry in FillTypes and the
			// GetInt32 read.
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_MostraDesignacao);
			// PC and USR are taken from the Database at save time, so whatever _PC and _USR hold
			// is not what gets written.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PosicaoX);
			Parameters.Add(_PosicaoY);
			// Unlike the plain value fields, refFont is passed through SetReference before being
			// added.
			Parameters.Add(SetReference(_refFont));
			Parameters.Add(_Tamanho);
			Parameters.Add(_Texto);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Altura);
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_MostraDesignacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PosicaoX);
			Parameters.Add(_PosicaoY);
			Parameters.Add(SetReference(_refFont));
			Parameters.Add(_Tamanho);
			Parameters.Add(_Texto);
			Parameters.Add(Database.GetUSR());
			// Update sends the same eleven values as insert plus ID last, twelve in all; ID has no
			// entry in FillProperties or FillTypes.
			Parameters.Add(ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals follow the same alphabetical order but also include ID at 3 and UPD at 11,
			// so the result set must supply all thirteen columns in this order; every row read
			// returns true.
			_Altura = dr.GetInt32(0);
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_Designacao = dr.GetString(2);
			_ID = dr.GetInt64(3);
			_MostraDesignacao = dr.GetBoolean(4);
			_PC = dr.GetInt64(5);
			_PosicaoX = dr.GetInt32(6);
			_PosicaoY = dr.GetInt32(7);
			_refFont = dr.GetInt64(8);
			_Tamanho = dr.GetInt32(9);
			_Texto = dr.GetString(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Altura");
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("MostraDesignacao");
			propriedades.Add("PC");
			propriedades.Add("PosicaoX");
			propriedades.Add("PosicaoY");
			propriedades.Add("refFont");
			propriedades.Add("Tamanho");
			propriedades.Add("Texto");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
	}
}
