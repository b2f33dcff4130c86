/*
 * Maps one row of the incremental-delivery table onto an object, holding a date and a document
 * reference. InitFromReader fills the seven fields from reader columns 0 to 6. The insert and
 * update methods send Data, deleted, PC, refDocumento and USR in that order, and update appends
 * ID. FillProperties and FillTypes repeat that order by name and type. UPD is loaded but never
 * sent, and PC and USR always come from the database object.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEntregaIncremental : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private long _PC = 0;

		private long _refDocumento = 0;

		/// <summary>
		/// Starts at 1 January 1800 like UPD. It is sent through GetValidDateTime, so whatever that
		/// helper does with this default decides what reaches the database.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);

		public tblEntregaIncremental(Sige3Database Database) : base(Database)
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

		public virtual long refDocumento
		{
			get {return _refDocumento;}
			set {_refDocumento = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// Here refDocumento is wrapped in SetReference, while the date is wrapped in
			// GetValidDateTime.
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(Database.GetUSR());
			// The update list is the insert list plus ID as the sixth parameter.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			// Column 0 is Data and column 1 is deleted. Reordering the query's select list would
			// shift every field read after them.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = (long)dr.GetInt64(2);
			_PC = (long)dr.GetInt64(3);
			_refDocumento = (long)dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = (long)dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
