/*
 * Holds one row tying a Vagas count to refAno and refAnoLectivo, with the usual ID, deleted, UPD,
 * USR and PC columns. InitFromReader fills every field from columns 0 to 7. The FillParameters
 * methods send six values, plus ID on update; both references pass through SetReference, and PC
 * and USR are taken from the Database rather than from the fields. FillProperties and FillTypes
 * mirror the six parameters by position.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPIVagas : DBEntityBase<Sige3Database>
	{
		#region Propriedades
		#region Campos
		private long _ID = 0;
		public override long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}

		private Deleteds _deleted = (Deleteds)0;
		public override Deleteds deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				this._deleted = value;
			}
		}

		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD
		{
			get
			{
				return this._UPD;
			}
			set
			{
				this._UPD = value;
			}
		}

		private long _USR = 0;
		public virtual long USR
		{
			get
			{
				return this._USR;
			}
			set
			{
				this._USR = value;
			}
		}

		private long _PC = 0;
		public virtual long PC
		{
			get
			{
				return this._PC;
			}
			set
			{
				this._PC = value;
			}
		}

		private long _refAnoLectivo = 0;
		public virtual long refAnoLectivo
		{
			get
			{
				return this._refAnoLectivo;
			}
			set
			{
				this._refAnoLectivo = value;
			}
		}

		private long _refAno = 0;
		public virtual long refAno
		{
			get
			{
				return this._refAno;
			}
			set
			{
				this._refAno = value;
			}
		}

		/// <summary>
		/// Sent as a plain int rather than through SetReference, and read from column 7 with
		/// GetInt32.
		/// </summary>
		private int _Vagas = 0;
		public virtual int Vagas
		{
			get
			{
				return this._Vagas;
			}
			set
			{
				this._Vagas = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPIVagas
		public tblPIVagas ( Sige3Database Database ) : base( Database ) {  }
		#region GetData
		#endregion

		#region FillParameters
		/// <summary>
		/// Order: deleted, PC, refAno, refAnoLectivo, USR, Vagas. Here refAno comes before
		/// refAnoLectivo, although the fields are declared the other way round; FillProperties
		/// keeps the same order as this list.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters ) {
			Parameters.Add( (int)deleted );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refAno ) );
			Parameters.Add( base.SetReference( _refAnoLectivo ) );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( _Vagas );
		}

		/// <summary>
		/// Reuses the insert order and appends ID as the seventh argument.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters ) {
			Parameters.Add( (int)deleted );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refAno ) );
			Parameters.Add( base.SetReference( _refAnoLectivo ) );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( _Vagas );
			Parameters.Add( ID );
		}
		#endregion

		#region FillInstance
		/// <summary>
		/// Reads eight columns by position; ID sits at 1 and UPD at 5, and neither is written by
		/// the save methods.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._PC = dr.GetInt64(2);
			this._refAno = dr.GetInt64(3);
			this._refAnoLectivo = dr.GetInt64(4);
			this._UPD = dr.GetDateTime(5);
			this._USR = dr.GetInt64(6);
			this._Vagas = dr.GetInt32(7);
			return true;
		}

		#endregion

		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "deleted" );
			propriedades.Add( "PC" );
			propriedades.Add( "refAno" );
			propriedades.Add( "refAnoLectivo" );
			propriedades.Add( "USR" );
			propriedades.Add( "Vagas" );
		}
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(int) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(int) );
		}
		#endregion
	}
}
