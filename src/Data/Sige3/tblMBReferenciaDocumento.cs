/*
 * Maps one tblMBReferenciaDocumento row holding refMBReferencia and refDocumento, plus the ID,
 * deleted flag and audit columns, through the same positional DBEntityBase hooks as the other
 * tables. tblMBReferenciaDocumentoList<T> selects these rows with long arguments.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	
	[Serializable]
	public abstract class tblMBReferenciaDocumento : DBEntityBase<Sige3Database>
	{
		#region Fields
		private long _ID = 0;
		private Deleteds _deleted = (Deleteds)0;
		private System.DateTime _UPD = new System.DateTime(1800, 01, 01);
		private long _PC = 0;
		private long _USR = 0;
		private long _refMBReferencia = 0;
		private long _refDocumento = 0;
		#endregion
		public tblMBReferenciaDocumento(Sige3Database Database) : base(Database)
		{
		}
		
		#region Methods
		/// <summary>
		/// Builds five insert values: refDocumento goes through SetReference while refMBReferencia
		/// is sent raw, and PC and USR come from Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refDocumento));
			Parameters.Add(_refMBReferencia);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same five values, then ID as the sixth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refDocumento));
			Parameters.Add(_refMBReferencia);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads seven columns, with ID at ordinal 1 and UPD at ordinal 5, so refDocumento is slot
		/// 2 but ordinal 3.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refDocumento = dr.GetInt64(3);
			_refMBReferencia = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refMBReferencia");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Types for the five names, by index; only index 0, deleted, is Int32.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
		#region Properties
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
		
		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		
		public virtual long refMBReferencia
		{
			get { return _refMBReferencia; }
			set { _refMBReferencia = value; }
		}
		
		public virtual long refDocumento
		{
			get { return _refDocumento; }
			set { _refDocumento = value; }
		}
		#endregion
	}
}
