/*
 * Maps one database row holding a vertical position and a position increment to an object and
 * back. InitFromReader reads seven columns by fixed ordinal. Insert and update send five shared
 * values in the order FillProperties and FillTypes give, with PC and USR from the Database; update
 * adds ID last.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	
	using QuabeLor; // for Deleteds enum
	
	
	/// <summary>
    /// Base class for Sige3.rptEspacamento.
	/// </summary>
	[Serializable]
	public abstract class rptEspacamento : DBEntityBase<Sige3Database>
	{
		private long		_ID = 0;
		private Deleteds	_deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Stays 1800-01-01 until InitFromReader runs, because UPD is read but never written.
		/// </summary>
		private DateTime	_UPD = new DateTime(1800,1,1);
		private long		_USR = 0;
		private long		_PC = 0;
		private int		_IncrementoPosicao = 0;
		private int		_PosicaoY = 0;

		public rptEspacamento(Sige3Database Database) : base(Database) { }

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

		public virtual int IncrementoPosicao
		{
			get { return _IncrementoPosicao; }
			set { _IncrementoPosicao = value; }
		}

		public virtual int PosicaoY
		{
			get { return _PosicaoY; }
			set { _PosicaoY = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Order is deleted, IncrementoPosicao, PC, PosicaoY, USR, the same as FillProperties
			// and FillTypes.
			Parameters.Add((int)deleted);
			Parameters.Add(_IncrementoPosicao);
			// PC and USR are fetched from the Database at save time rather than from the object's
			// fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PosicaoY);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_IncrementoPosicao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PosicaoY);
			Parameters.Add(Database.GetUSR());
			// ID closes the update list, giving six parameters against five on insert.
			Parameters.Add(ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Seven ordinals in alphabetical order, with ID at 1 and UPD at 5 beyond the saved
			// columns.
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_IncrementoPosicao = dr.GetInt32(2);
			_PC = dr.GetInt64(3);
			_PosicaoY = dr.GetInt32(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("IncrementoPosicao");
			propriedades.Add("PC");
			propriedades.Add("PosicaoY");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}
}
