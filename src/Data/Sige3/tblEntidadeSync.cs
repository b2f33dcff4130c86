/*
 * Maps one row of the tblEntidadeSync table onto an entity based on DBEntityBase. The private
 * fields hold the column values. InitFromReader fills them by column ordinal, and the two
 * FillParameters methods hand them back as positional lists for insert and update. The parameter
 * lists, FillProperties and FillTypes share one order: deleted first, then the other written
 * columns alphabetically, leaving out ID and UPD. Adding a column therefore means adding it at the
 * same position in all four. The reader uses the same alphabetical order but also includes ID and
 * UPD.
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
	/// the main class to be inherited by tblEntidadeSync 
	/// </summary>
	[Serializable]
	public abstract class tblEntidadeSync : DBEntityBase<Sige3Database>
	{
		// private variables
		private long _ID = 0;
		private string _TableName = "";
		private long _SyncMode = 0;
		private long _SyncType = 0;
		/// <summary>
		/// The default of 1 January 1800 stays until a row is loaded. On insert and update the
		/// value passes through GetValidDateTime before it goes into the parameter list.
		/// </summary>
		private System.DateTime _LastSync = new System.DateTime(1800,1,1);
		private long _LastID = 0;
		private string _Filter = "";
		private string _KeyName = "";
		private bool _IsIdentity = false;
		private long _refParentTable = 0;
		private string _ReferencedColumn = "";
		private int _SyncInterval = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// UPD is only ever set from the reader; neither parameter list sends it.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800,1,1);
		/// <summary>
		/// PC and USR keep the values read back from the row, but every write takes the current
		/// values from Database.GetPC and Database.GetUSR instead.
		/// </summary>
		private long _PC = 0;
		private long _USR = 0;

		public tblEntidadeSync(Sige3Database Database) : base(Database) {}
		
		// public properties
		public override long ID { get { return _ID; }  set { _ID = value; } }
		public virtual string TableName { get { return _TableName; } set { _TableName = value; }
		}
		public virtual long SyncMode { get { return _SyncMode; } set { _SyncMode = value; }
		}
		public virtual long SyncType { get { return _SyncType; } set { _SyncType = value; }
		}
		public virtual System.DateTime LastSync { get { return _LastSync; } set { _LastSync = value; }
		}
		public virtual long LastID { get { return _LastID; } set { _LastID = value; }
		}
		public virtual string Filter { get { return _Filter; } set { _Filter = value; }
		}
		public virtual string KeyName { get { return _KeyName; } set { _KeyName = value; }
		}
		public virtual bool IsIdentity { get { return _IsIdentity; } set { _IsIdentity = value; }
		}
		public virtual long refParentTable { get { return _refParentTable; } set { _refParentTable = value; }
		}
		public virtual string ReferencedColumn { get { return _ReferencedColumn; } set { _ReferencedColumn = value; }
		}
		public virtual int SyncInterval { get { return _SyncInterval; } set { _SyncInterval = value; }
		}
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; }
		}
		public virtual long PC { get { return _PC; } set { _PC = value; }
		}
		public virtual long USR { get { return _USR; } set { _USR = value; }
		}



		// insert update
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// The Deleteds value goes as its underlying int, which matches the int in slot 0 of
			// FillTypes.
			Parameters.Add((int)this.deleted);
			// The order after deleted is Filter, IsIdentity, KeyName, LastID, LastSync, PC,
			// ReferencedColumn, refParentTable, SyncInterval, SyncMode, SyncType, TableName, USR.
			// That makes 14 values in all, index for index with FillProperties.
			Parameters.Add(_Filter);			Parameters.Add(_IsIdentity);			Parameters.Add(_KeyName);			Parameters.Add(_LastID);			Parameters.Add(this.GetValidDateTime(_LastSync));			Parameters.Add(this.Database.GetPC());			Parameters.Add(_ReferencedColumn);			Parameters.Add(_refParentTable);			Parameters.Add(_SyncInterval);			Parameters.Add(_SyncMode);			Parameters.Add(_SyncType);			Parameters.Add(_TableName);			Parameters.Add(this.Database.GetUSR());		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			// These are the same 14 values as the insert, with the row's ID appended as a 15th and
			// last parameter.
			Parameters.Add(_Filter);			Parameters.Add(_IsIdentity);			Parameters.Add(_KeyName);			Parameters.Add(_LastID);			Parameters.Add(this.GetValidDateTime(_LastSync));			Parameters.Add(this.Database.GetPC());			Parameters.Add(_ReferencedColumn);			Parameters.Add(_refParentTable);			Parameters.Add(_SyncInterval);			Parameters.Add(_SyncMode);			Parameters.Add(_SyncType);			Parameters.Add(_TableName);			Parameters.Add(this.Database.GetUSR());			Parameters.Add(ID);		}
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			// Ordinals follow the select's columns: deleted at 0, then every column
			// alphabetically, case ignored, which puts ID at 2 and UPD at 14. Moving a column in
			// the select shifts every index after it.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Filter = dr.GetString(1); 
			_ID = dr.GetInt64(2); 
			_IsIdentity = dr.GetBoolean(3); 
			_KeyName = dr.GetString(4); 
			_LastID = dr.GetInt64(5); 
			_LastSync = dr.GetDateTime(6); 
			_PC = dr.GetInt64(7); 
			_ReferencedColumn = dr.GetString(8); 
			_refParentTable = dr.GetInt64(9); 
			_SyncInterval = dr.GetInt32(10); 
			_SyncMode = dr.GetInt64(11); 
			_SyncType = dr.GetInt64(12); 
			_TableName = dr.GetString(13); 
			_UPD = dr.GetDateTime(14); 
			_USR = dr.GetInt64(15); 
			return true;
		}

		// Fill properties and types
		protected override void FillProperties(List<string> propriedades)		{
			// Each name pairs by index with FillTypes, e.g. deleted with int at 0, LastSync with
			// DateTime at 5, USR with long at 13.
			propriedades.Add("deleted");
			propriedades.Add("Filter");			propriedades.Add("IsIdentity");			propriedades.Add("KeyName");			propriedades.Add("LastID");			propriedades.Add("LastSync");			propriedades.Add("PC");			propriedades.Add("ReferencedColumn");			propriedades.Add("refParentTable");			propriedades.Add("SyncInterval");			propriedades.Add("SyncMode");			propriedades.Add("SyncType");			propriedades.Add("TableName");			propriedades.Add("USR");		}		protected override void FillTypes(List<Type> tipos)		{
			// There are 14 types in FillProperties order. Because ReferencedColumn sorts before
			// refParentTable, index 7 is string and index 8 is long.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));			tipos.Add(typeof(bool));			tipos.Add(typeof(string));			tipos.Add(typeof(long));			tipos.Add(typeof(DateTime));			tipos.Add(typeof(long));			tipos.Add(typeof(string));			tipos.Add(typeof(long));			tipos.Add(typeof(int));			tipos.Add(typeof(long));			tipos.Add(typeof(long));			tipos.Add(typeof(string));			tipos.Add(typeof(long));		}	}
}
