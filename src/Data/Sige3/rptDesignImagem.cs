/*
 * Maps one database row holding an image (a byte array, an X/Y position and a flag) to an object
 * and back. InitFromReader fills fields from fixed ordinals, while the two FillParameters methods
 * send values in the order that FillProperties and FillTypes describe. PC and USR are written from
 * the Database, and UPD is only read.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	
	using QuabeLor; // for Deleteds enum
	
	
	/// <summary>
    /// Base class for Sige3.rptDesignImagem.
	/// </summary>
	[Serializable]
	public abstract class rptDesignImagem : DBEntityBase<Sige3Database>
	{
		private long		_ID = 0;
		private Deleteds	_deleted = Deleteds.NotDeleted;
		private DateTime	_UPD = new DateTime(1800,1,1);
		private long		_USR = 0;
		private long		_PC = 0;
		private int		_PosicaoX = 0;
		/// <summary>
		/// Foto starts as null, not an empty array, and is added unchanged, so an object whose
		/// image was never set reaches the insert with null.
		/// </summary>
		private byte[]		_Foto = null;
		private int		_PosicaoY = 0;
		private bool		_PedirImagem = false;

		public rptDesignImagem(Sige3Database Database) : base(Database) { }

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

		public virtual byte[] Foto
		{
			get { return _Foto; }
			set { _Foto = value; }
		}

		public virtual int PosicaoY
		{
			get { return _PosicaoY; }
			set { _PosicaoY = value; }
		}

		public virtual bool PedirImagem
		{
			get { return _PedirImagem; }
			set { _PedirImagem = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Seven values in alphabetical order (deleted, Foto, PC, PedirImagem, PosicaoX,
			// PosicaoY, USR); FillProperties and FillTypes must keep this same order.
			Parameters.Add((int)deleted);
			Parameters.Add(_Foto);
			// The current PC and USR come from the Database here, not from the _PC and _USR
			// fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PedirImagem);
			Parameters.Add(_PosicaoX);
			Parameters.Add(_PosicaoY);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Foto);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PedirImagem);
			Parameters.Add(_PosicaoX);
			Parameters.Add(_PosicaoY);
			Parameters.Add(Database.GetUSR());
			// ID goes last and only on update, giving eight parameters.
			Parameters.Add(ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			// Foto is read at ordinal 1 as a byte array; among the nine columns read, ID sits at 2
			// and UPD at 7, so the select must return them in this order.
			_Foto = dr.GetBytes(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_PedirImagem = dr.GetBoolean(4);
			_PosicaoX = dr.GetInt32(5);
			_PosicaoY = dr.GetInt32(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Foto");
			propriedades.Add("PC");
			propriedades.Add("PedirImagem");
			propriedades.Add("PosicaoX");
			propriedades.Add("PosicaoY");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			// byte[] here lines up with Foto, the second entry in FillProperties.
			tipos.Add(typeof(byte[]));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}
}
