/*
 * Represents a tblAcessosUtilizador row that links two records, refAcessoPonto and refUtilizador,
 * and converts it for DBEntityBase. The insert and update parameters, FillProperties and FillTypes
 * share one order: deleted, PC, refAcessoPonto, refUtilizador, USR. Unlike the other entities,
 * InitFromReader reads ID at column 0. The AcessosUtilizadorID property reads and writes the same
 * field as ID.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessosUtilizador : DBEntityBase<Sige3Database>
	{
		private long _refAcessoPonto = 0;
		private long _refUtilizador = 0;
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		
		
		public tblAcessosUtilizador(Sige3Database Database) : base(Database) {}
		
		public virtual long refAcessoPonto
		{
			get { return _refAcessoPonto; }
			set { _refAcessoPonto = value; }
		}
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		/// <summary>
		/// Second name for ID. Both properties read and write _ID, so setting either one changes
		/// the other.
		/// </summary>
		public long AcessosUtilizadorID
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
		
		/// <summary>
		/// Both reference ids go through SetReference. PC and USR come from Database.GetPC() and
		/// Database.GetUSR() rather than from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(this._refAcessoPonto));
			Parameters.Add(SetReference(this._refUtilizador));
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// Same five parameters as insert, then ID last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(this._refAcessoPonto));
			Parameters.Add(SetReference(this._refUtilizador));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Reads columns 0 to 6, with ID first and UPD at column 5. The select procedure must
		/// return them in this order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_PC = dr.GetInt64(2);
			_refAcessoPonto = dr.GetInt64(3);
			_refUtilizador = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcessoPonto");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Five types index for index with FillProperties; the first is int because deleted is
		/// stored as an integer.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
