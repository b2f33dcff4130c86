/*
 * Holds a date alongside two references, refSyncTableSync and refPosto, and moves it between
 * reader rows and write parameters for a Sige3Database. There are no deleted, PC or USR columns,
 * so these three written values are the whole row apart from ID.
 */
using System;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncLastDate : DBEntityBase<Sige3Database>
	{
		public syncLastDate(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private long _refSyncTableSync = 0;
		public virtual long refSyncTableSync { get { return _refSyncTableSync; } set { _refSyncTableSync = value; } }
		
		private long _refPosto = 0;
		public virtual long refPosto { get { return _refPosto; } set { _refPosto = value; } }
		
		/// <summary>
		/// Starts at 1 January 1800. Writes pass it through GetValidDateTime instead of sending it
		/// as is.
		/// </summary>
		private DateTime _LastDate = new DateTime(1800, 1, 1);
		public virtual DateTime LastDate { get { return _LastDate; } set { _LastDate = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_LastDate));
			Parameters.Add(_refPosto);
			Parameters.Add(_refSyncTableSync);
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_LastDate));
			Parameters.Add(_refPosto);
			Parameters.Add(_refSyncTableSync);
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// ID comes first here, at ordinal 0, with the date at 1 and the two references after it.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_LastDate = dr.GetDateTime(1);
			_refPosto = dr.GetInt64(2);
			_refSyncTableSync = dr.GetInt64(3);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("LastDate");
			propriedades.Add("refPosto");
			propriedades.Add("refSyncTableSync");
		}

        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
	}
}
