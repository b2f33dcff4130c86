/*
 * Maps a row describing a table name with its Filter, SyncMode, SyncType, LastSync date and LastID
 * between a reader and write parameters for a Sige3Database. InitFromReader fills seven fields by
 * ordinal. The six written values keep the same order in both FillParameters methods,
 * FillProperties and FillTypes, with ID added last for update.
 */
using System;
using System.Data;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncTableSync : DBEntityBase<Sige3Database>
	{
		public syncTableSync(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private String _TableName = "";
		public virtual String TableName { get { return _TableName; } set { _TableName = value; } }
		
		/// <summary>
		/// SyncMode and SyncType are longs that are written and read unchanged; this class gives
		/// their values no meaning.
		/// </summary>
		private long _SyncMode = 0;
		public virtual long SyncMode { get { return _SyncMode; } set { _SyncMode = value; } }
		
		private long _SyncType = 0;
		public virtual long SyncType { get { return _SyncType; } set { _SyncType = value; } }
		
		/// <summary>
		/// Defaults to 1 January 1800 and goes through GetValidDateTime before being written,
		/// unlike LastID, which is sent as is.
		/// </summary>
		private DateTime _LastSync = new DateTime(1800, 1, 1);
		public virtual DateTime LastSync { get { return _LastSync; } set { _LastSync = value; } }
		
		private long _LastID = 0;
		public virtual long LastID { get { return _LastID; } set { _LastID = value; } }
		
		private String _Filter = "";
		public virtual String Filter { get { return _Filter; } set { _Filter = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Filter);
			Parameters.Add(_LastID);
			Parameters.Add(this.GetValidDateTime(_LastSync));
			Parameters.Add(_SyncMode);
			Parameters.Add(_SyncType);
			Parameters.Add(_TableName);
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Filter);
			Parameters.Add(_LastID);
			Parameters.Add(this.GetValidDateTime(_LastSync));
			Parameters.Add(_SyncMode);
			Parameters.Add(_SyncType);
			Parameters.Add(_TableName);
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Ordinals run Filter, ID, LastID, LastSync, SyncMode, SyncType, TableName, so the query
		/// must return seven columns in that order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Filter = dr.GetString(0);
			_ID = dr.GetInt64(1);
			_LastID = dr.GetInt64(2);
			_LastSync = dr.GetDateTime(3);
			_SyncMode = dr.GetInt64(4);
			_SyncType = dr.GetInt64(5);
			_TableName = dr.GetString(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Filter");
			propriedades.Add("LastID");
			propriedades.Add("LastSync");
			propriedades.Add("SyncMode");
			propriedades.Add("SyncType");
			propriedades.Add("TableName");
		}

        /// <summary>
        /// The DateTime at index 2 is LastSync; the strings at each end are Filter and TableName.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(long));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(System.String));
        }
	}
}
