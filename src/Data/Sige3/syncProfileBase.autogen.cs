/*
 * Maps a row holding only an ID and a Name between a reader and write parameters for a
 * Sige3Database. Name is the single written value, and update adds ID after it.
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
	public abstract class syncProfile : DBEntityBase<Sige3Database>
	{
		public syncProfile(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private String _Name = "";
		public virtual String Name { get { return _Name; } set { _Name = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Name);
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Name);
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Column 0 must be the long ID and column 1 the Name string.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_Name = dr.GetString(1);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Name");
		}

        /// <summary>
        /// One entry, String, matching the single Name property.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(System.String));
        }
	}
}
