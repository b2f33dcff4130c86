/*
 * Maps the tblEscondeRelatorios table, whose only column of its own is refRelatorio next to the
 * ID, UPD, USR, PC and deleted columns. InitFromReader reads six columns by ordinal. The insert
 * list, FillProperties and FillTypes share the order deleted, PC, refRelatorio, USR, and the
 * update list adds ID at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblEscondeRelatorios 
	/// </summary>
	[Serializable]
	public abstract class tblEscondeRelatorios : DBEntityBase<Sige3Database>
	{
		// private variables
		private long _ID = 0;
		/// <summary>
		/// The 1 January 1800 default holds until InitFromReader overwrites it. UPD is never sent
		/// in either parameter list.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private Deleteds _deleted = 0;
		private long _refRelatorio = 0;

		public tblEscondeRelatorios(Sige3Database Database) : base(Database) {}
		
		// public properties
		public override long ID { get { return _ID; }  set { _ID = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; }
		}
		public virtual long USR { get { return _USR; } set { _USR = value; }
		}
		public virtual long PC { get { return _PC; } set { _PC = value; }
		}
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual long refRelatorio { get { return _refRelatorio; } set { _refRelatorio = value; }
		}



		// insert update
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// deleted is sent as its int value. PC and USR come from the Database, not from _PC
			// and _USR.
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());			Parameters.Add(_refRelatorio);			Parameters.Add(this.Database.GetUSR());		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			// ID follows the four insert values, giving five parameters.
			Parameters.Add(this.Database.GetPC());			Parameters.Add(_refRelatorio);			Parameters.Add(this.Database.GetUSR());			Parameters.Add(ID);		}
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			// Columns are read alphabetically after deleted, so ID sits at ordinal 1 and UPD at 4.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1); 
			_PC = dr.GetInt64(2); 
			_refRelatorio = dr.GetInt64(3); 
			_UPD = dr.GetDateTime(4); 
			_USR = dr.GetInt64(5); 
			return true;
		}

		// Fill properties and types
		protected override void FillProperties(List<string> propriedades)		{
			propriedades.Add("deleted");
			propriedades.Add("PC");			propriedades.Add("refRelatorio");			propriedades.Add("USR");		}		protected override void FillTypes(List<Type> tipos)		{
			// These four entries line up by index with FillProperties: deleted as int, then PC,
			// refRelatorio and USR as long.
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));			tipos.Add(typeof(long));			tipos.Add(typeof(long));		}	}
}
