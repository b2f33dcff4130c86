/*
 * Maps a row holding an Hour and a refSyncProfile reference between a reader and ordered write
 * parameters for a Sige3Database. Hour and refSyncProfile are the two written values, in that
 * order in every write-side list, and update adds ID third.
 */
using System;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncProfileLine : DBEntityBase<Sige3Database>
	{
		public syncProfileLine(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		/// <summary>
		/// Starts at 1 January 1800 and is sent through GetValidDateTime on insert and update.
		/// </summary>
		private DateTime _Hour = new DateTime(1800, 1, 1);
		public virtual DateTime Hour { get { return _Hour; } set { _Hour = value; } }
		
		private long _refSyncProfile = 0;
		public virtual long refSyncProfile { get { return _refSyncProfile; } set { _refSyncProfile = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Hour));
			Parameters.Add(_refSyncProfile);
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Hour));
			Parameters.Add(_refSyncProfile);
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Hour is read first, at ordinal 0, ahead of ID at 1.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Hour = dr.GetDateTime(0);
			_ID = dr.GetInt64(1);
			_refSyncProfile = dr.GetInt64(2);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Hour");
			propriedades.Add("refSyncProfile");
		}

        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(long));
        }
	}
}
