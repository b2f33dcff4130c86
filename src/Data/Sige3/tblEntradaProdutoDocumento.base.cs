/*
 * Maps one row of the product-entry document table onto an object. The object holds a document
 * number, a requisition number and two references, one to a document and one to a document type.
 * InitFromReader fills the fields from nine reader columns by position. The insert and update
 * methods build positional parameter lists from the same values, and FillProperties and FillTypes
 * name and type those values in the same order. PC and USR are written from the database's current
 * values rather than from the fields.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEntradaProdutoDocumento : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private long _PC = 0;

		/// <summary>
		/// Both text fields start as empty strings rather than null. InitFromReader overwrites them
		/// with dr.GetString results.
		/// </summary>
		private string _NumDocumento = "";

		private string _NumRequisicao = "";

		private long _refDocumento = 0;

		private long _refTipoDocumento = 0;

		public tblEntradaProdutoDocumento(Sige3Database Database) : base(Database)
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual string NumDocumento
		{
			get {return _NumDocumento;}
			set {_NumDocumento = value;}
		}

		public virtual string NumRequisicao
		{
			get {return _NumRequisicao;}
			set {_NumRequisicao = value;}
		}

		public virtual long refDocumento
		{
			get {return _refDocumento;}
			set {_refDocumento = value;}
		}

		public virtual long refTipoDocumento
		{
			get {return _refTipoDocumento;}
			set {_refTipoDocumento = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_NumDocumento);
			Parameters.Add(_NumRequisicao);
			Parameters.Add(Database.GetPC());
			// Both references pass through SetReference before being sent. The other values are
			// added as they are.
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refTipoDocumento));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_NumDocumento);
			Parameters.Add(_NumRequisicao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refTipoDocumento));
			Parameters.Add(Database.GetUSR());
			// ID comes last, after the seven insert values, so the update procedure must take
			// eight parameters in this order.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			// Column positions run from 0 to 8: deleted, ID, NumDocumento, NumRequisicao, PC,
			// refDocumento, refTipoDocumento, UPD, USR. The query's column order has to match
			// these positions.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = (long)dr.GetInt64(1);
			_NumDocumento = dr.GetString(2);
			_NumRequisicao = dr.GetString(3);
			_PC = (long)dr.GetInt64(4);
			_refDocumento = (long)dr.GetInt64(5);
			_refTipoDocumento = (long)dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = (long)dr.GetInt64(8);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("NumDocumento");
			propriedades.Add("NumRequisicao");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refTipoDocumento");
			propriedades.Add("USR");
		}

		/// <summary>
		/// These types line up index by index with FillProperties and FillParametersInsert: Int32
		/// for deleted, two strings, then four longs.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
