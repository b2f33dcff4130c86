/*
 * Pairs a ClientID with a ServerID for a given TableName and refPosto, mapping the row between a
 * reader and ordered write parameters for a Sige3Database. The four written values share one order
 * across both FillParameters methods, FillProperties and FillTypes, and update appends ID as the
 * fifth.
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
	public abstract class syncTranslations : DBEntityBase<Sige3Database>
	{
		public syncTranslations(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private long _refPosto = 0;
		public virtual long refPosto { get { return _refPosto; } set { _refPosto = value; } }
		
		private String _TableName = "";
		public virtual String TableName { get { return _TableName; } set { _TableName = value; } }
		
		/// <summary>
		/// ClientID and ServerID are plain longs with a default of 0; nothing in this class links
		/// them to other rows.
		/// </summary>
		private long _ClientID = 0;
		public virtual long ClientID { get { return _ClientID; } set { _ClientID = value; } }
		
		private long _ServerID = 0;
		public virtual long ServerID { get { return _ServerID; } set { _ServerID = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_ClientID);
			Parameters.Add(_refPosto);
			Parameters.Add(_ServerID);
			Parameters.Add(_TableName);
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_ClientID);
			Parameters.Add(_refPosto);
			Parameters.Add(_ServerID);
			Parameters.Add(_TableName);
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// ID sits at ordinal 1, between ClientID and refPosto, so the query's column order must
		/// match exactly.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ClientID = dr.GetInt64(0);
			_ID = dr.GetInt64(1);
			_refPosto = dr.GetInt64(2);
			_ServerID = dr.GetInt64(3);
			_TableName = dr.GetString(4);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("ClientID");
			propriedades.Add("refPosto");
			propriedades.Add("ServerID");
			propriedades.Add("TableName");
		}

        /// <summary>
        /// Three longs for ClientID, refPosto and ServerID, then String for TableName.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(System.String));
        }
	}
}
