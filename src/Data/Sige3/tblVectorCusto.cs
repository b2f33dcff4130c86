/*
 * Holds one row of twenty numbered double values, V0 to V19, plus deletion, timestamp, user and PC
 * columns, as an abstract entity over Sige3Database. InitFromReader fills every field from a
 * reader by column ordinal. FillProperties, FillTypes and FillParametersInsert describe the 23
 * written values in one shared order, and FillParametersUpdate adds ID as a 24th. The numbered
 * values follow the text order of their names, so V10 to V19 sit between V1 and V2 in every list,
 * and a change to one list must be mirrored in the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblVectorCusto : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Within this class UPD changes only through its setter and InitFromReader; no write list
		/// includes it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// The twenty values start at zero, so an entity written without setting them sends zeros.
		/// </summary>
		private Double _V0 = 0;
		private Double _V1 = 0;
		private Double _V2 = 0;
		private Double _V3 = 0;
		private Double _V4 = 0;
		private Double _V5 = 0;
		private Double _V6 = 0;
		private Double _V7 = 0;
		private Double _V8 = 0;
		private Double _V9 = 0;
		private Double _V10 = 0;
		private Double _V11 = 0;
		private Double _V12 = 0;
		private Double _V13 = 0;
		private Double _V14 = 0;
		private Double _V15 = 0;
		private Double _V16 = 0;
		private Double _V17 = 0;
		private Double _V18 = 0;
		private Double _V19 = 0;
	
		public tblVectorCusto(Sige3Database Database) : base(Database) {}
		
        public override long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
		/// <summary>
		/// VectorCustoID is a second name for ID; both read and write _ID.
		/// </summary>
		public long VectorCustoID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		public override Deleteds deleted
		{
			get { return this._deleted; }
			set { this._deleted = value; }
		}
		public virtual DateTime UPD
		{
			get { return this._UPD; }
			set { this._UPD = value; }
		}
		public virtual long USR
		{
			get { return this._USR; }
			set { this._USR = value; }
		}
		public virtual long PC
		{
			get { return this._PC; }
			set { this._PC = value; }
		}
		public virtual Double V0
		{
			get { return this._V0; }
			set { this._V0 = value; }
		}
		public virtual Double V1
		{
			get { return this._V1; }
			set { this._V1 = value; }
		}
		public virtual Double V2
		{
			get { return this._V2; }
			set { this._V2 = value; }
		}
		public virtual Double V3
		{
			get { return this._V3; }
			set { this._V3 = value; }
		}
		public virtual Double V4
		{
			get { return this._V4; }
			set { this._V4 = value; }
		}
		public virtual Double V5
		{
			get { return this._V5; }
			set { this._V5 = value; }
		}
		public virtual Double V6
		{
			get { return this._V6; }
			set { this._V6 = value; }
		}
		public virtual Double V7
		{
			get { return this._V7; }
			set { this._V7 = value; }
		}
		public virtual Double V8
		{
			get { return this._V8; }
			set { this._V8 = value; }
		}
		public virtual Double V9
		{
			get { return this._V9; }
			set { this._V9 = value; }
		}
		public virtual Double V10
		{
			get { return this._V10; }
			set { this._V10 = value; }
		}
		public virtual Double V11
		{
			get { return this._V11; }
			set { this._V11 = value; }
		}
		public virtual Double V12
		{
			get { return this._V12; }
			set { this._V12 = value; }
		}
		public virtual Double V13
		{
			get { return this._V13; }
			set { this._V13 = value; }
		}
		public virtual Double V14
		{
			get { return this._V14; }
			set { this._V14 = value; }
		}
		public virtual Double V15
		{
			get { return this._V15; }
			set { this._V15 = value; }
		}
		public virtual Double V16
		{
			get { return this._V16; }
			set { this._V16 = value; }
		}
		public virtual Double V17
		{
			get { return this._V17; }
			set { this._V17 = value; }
		}
		public virtual Double V18
		{
			get { return this._V18; }
			set { this._V18 = value; }
		}
		public virtual Double V19
		{
			get { return this._V19; }
			set { this._V19 = value; }
		}

		#region Funcoes prencher parametros Sel/Ins/Upd/Del
        /// <summary>
        /// The order is deleted as an int, then PC and USR taken from Database rather than from the
        /// _PC and _USR fields, then V0, V1, V10 to V19 and V2 to V9. Position 5 therefore carries
        /// V10, not V2, matching the sixth name in FillProperties.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
		    Parameters.Add((int)this.deleted);
		    Parameters.Add(Database.GetPC());
		    Parameters.Add(Database.GetUSR());
		    Parameters.Add(_V0);
		    Parameters.Add(_V1);
		    Parameters.Add(_V10);
		    Parameters.Add(_V11);
		    Parameters.Add(_V12);
		    Parameters.Add(_V13);
		    Parameters.Add(_V14);
		    Parameters.Add(_V15);
		    Parameters.Add(_V16);
		    Parameters.Add(_V17);
		    Parameters.Add(_V18);
		    Parameters.Add(_V19);
		    Parameters.Add(_V2);
		    Parameters.Add(_V3);
		    Parameters.Add(_V4);
		    Parameters.Add(_V5);
		    Parameters.Add(_V6);
		    Parameters.Add(_V7);
		    Parameters.Add(_V8);
		    Parameters.Add(_V9);
	   }
		
        /// <summary>
        /// This sends the same 23 values in the same order as the insert list, then ID at position
        /// 23. The two methods must stay in step apart from that final entry.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
		    Parameters.Add((int)this.deleted);
		    Parameters.Add(Database.GetPC());
		    Parameters.Add(Database.GetUSR());
		    Parameters.Add(_V0);
		    Parameters.Add(_V1);
		    Parameters.Add(_V10);
		    Parameters.Add(_V11);
		    Parameters.Add(_V12);
		    Parameters.Add(_V13);
		    Parameters.Add(_V14);
		    Parameters.Add(_V15);
		    Parameters.Add(_V16);
		    Parameters.Add(_V17);
		    Parameters.Add(_V18);
		    Parameters.Add(_V19);
		    Parameters.Add(_V2);
		    Parameters.Add(_V3);
		    Parameters.Add(_V4);
		    Parameters.Add(_V5);
		    Parameters.Add(_V6);
		    Parameters.Add(_V7);
		    Parameters.Add(_V8);
		    Parameters.Add(_V9);
		    Parameters.Add(ID);
	   }

        /// <summary>
        /// Reads 25 columns. UPD sits at ordinal 2, between PC and USR, which shifts every later
        /// value one ordinal past its write position. For example, V10 is written at position 5 but
        /// read from ordinal 6, and ID is read last, at 24.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_PC = dr.GetInt64(1);
			_UPD = dr.GetDateTime(2);
			_USR = dr.GetInt64(3);
			_V0 = dr.GetDouble(4);
			_V1 = dr.GetDouble(5);
			_V10 = dr.GetDouble(6);
			_V11 = dr.GetDouble(7);
			_V12 = dr.GetDouble(8);
			_V13 = dr.GetDouble(9);
			_V14 = dr.GetDouble(10);
			_V15 = dr.GetDouble(11);
			_V16 = dr.GetDouble(12);
			_V17 = dr.GetDouble(13);
			_V18 = dr.GetDouble(14);
			_V19 = dr.GetDouble(15);
			_V2 = dr.GetDouble(16);
			_V3 = dr.GetDouble(17);
			_V4 = dr.GetDouble(18);
			_V5 = dr.GetDouble(19);
			_V6 = dr.GetDouble(20);
			_V7 = dr.GetDouble(21);
			_V8 = dr.GetDouble(22);
			_V9 = dr.GetDouble(23);
			_ID = dr.GetInt64(24);
             // Always returns true.
             return true;
		}
		#endregion
		#region Campos para Insert e Update
        /// <summary>
        /// Names for the 23 written values, in the same order as the parameter and type lists; UPD
        /// and ID are not listed.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("USR");
			propriedades.Add("V0");
			propriedades.Add("V1");
			propriedades.Add("V10");
			propriedades.Add("V11");
			propriedades.Add("V12");
			propriedades.Add("V13");
			propriedades.Add("V14");
			propriedades.Add("V15");
			propriedades.Add("V16");
			propriedades.Add("V17");
			propriedades.Add("V18");
			propriedades.Add("V19");
			propriedades.Add("V2");
			propriedades.Add("V3");
			propriedades.Add("V4");
			propriedades.Add("V5");
			propriedades.Add("V6");
			propriedades.Add("V7");
			propriedades.Add("V8");
			propriedades.Add("V9");
        }
        /// <summary>
        /// There is one type per name in FillProperties: int for deleted, long for PC and USR, then
        /// twenty Double entries for the V values. Entry n here describes name n there.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
		}
		#endregion
	}
}
