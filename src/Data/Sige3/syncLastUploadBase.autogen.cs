/*
 * Records a last date and last ID for a table name and refPosto, mapping the row between a reader
 * and write parameters for a Sige3Database. InitFromReader fills five fields by ordinal. The four
 * written values appear in the same order in both FillParameters methods, FillProperties and
 * FillTypes.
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
	public abstract class syncLastUpload : DBEntityBase<Sige3Database>
	{
		public syncLastUpload(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private String _TableName = "";
		public virtual String TableName { get { return _TableName; } set { _TableName = value; } }
		
		/// <summary>
		/// Defaults to 1 January 1800 and is passed through GetValidDateTime when written.
		/// </summary>
		private DateTime _LastDate = new DateTime(1800, 1, 1);
		public virtual DateTime LastDate { get { return _LastDate; } set { _LastDate = value; } }
		
		private long _LastID = 0;
		public virtual long LastID { get { return _LastID; } set { _LastID = value; } }
		
		private long _refPosto = 0;
		public virtual long refPosto { get { return _refPosto; } set { _refPosto = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_LastDate));
			Parameters.Add(_LastID);
			Parameters.Add(_refPosto);
			Parameters.Add(_TableName);
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_LastDate));
			Parameters.Add(_LastID);
			Parameters.Add(_refPosto);
			Parameters.Add(_TableName);
			// ID is appended after the four insert values, making five update parameters.
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// The string TableName is the last column, at ordinal 4; the other four are read as long
		/// or DateTime.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_LastDate = dr.GetDateTime(1);
			_LastID = dr.GetInt64(2);
			_refPosto = dr.GetInt64(3);
			_TableName = dr.GetString(4);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("LastDate");
			propriedades.Add("LastID");
			propriedades.Add("refPosto");
			propriedades.Add("TableName");
		}

        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(System.String));
        }
	}
}
