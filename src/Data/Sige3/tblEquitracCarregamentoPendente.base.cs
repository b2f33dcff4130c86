/*
 * Maps one row of a pending-load table for Equitrac onto an object. The row holds a document
 * reference, a sector reference and a Processado flag. InitFromReader fills eight fields from
 * reader columns 0 to 7. The insert and update methods send deleted, PC, Processado, refDocumento,
 * refSector and USR, with update adding ID. FillProperties and FillTypes mirror that order.
 * Neither reference goes through SetReference, and PC and USR come from the database object.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEquitracCarregamentoPendente : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private long _PC = 0;

		private long _refDocumento = 0;

		private long _refSector = 0;

		/// <summary>
		/// New rows start unprocessed. The flag is written as a Boolean parameter and read back
		/// with GetBoolean.
		/// </summary>
		private Boolean _Processado = false;

		public tblEquitracCarregamentoPendente(Sige3Database Database) : base(Database)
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

		public virtual long refSector
		{
			get {return _refSector;}
			set {_refSector = value;}
		}

		public virtual Boolean Processado
		{
			get {return _Processado;}
			set {_Processado = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Processado);
			// Both references are sent as raw longs without SetReference.
			Parameters.Add(_refDocumento);
			Parameters.Add(_refSector);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Processado);
			Parameters.Add(_refDocumento);
			Parameters.Add(_refSector);
			Parameters.Add(Database.GetUSR());
			// ID is the seventh parameter and is appended only on update.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = (long)dr.GetInt64(1);
			_PC = (long)dr.GetInt64(2);
			// Column 3 must be a boolean-compatible column for GetBoolean to succeed.
			_Processado = dr.GetBoolean(3);
			_refDocumento = (long)dr.GetInt64(4);
			_refSector = (long)dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = (long)dr.GetInt64(7);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Processado");
			propriedades.Add("refDocumento");
			propriedades.Add("refSector");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
