/*
 * Holds one tblPontosDocumento row: a Pontos int, a FactorConvercao decimal and a refDocumento
 * reference, with the shared ID, deleted, UPD, USR and PC columns. InitFromReader reads eight
 * columns by position. The FillParameters methods send six values, plus ID last on update, in the
 * order FillProperties and FillTypes list. refDocumento goes through SetReference, and PC and USR
 * are taken from the Database rather than from the fields.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPontosDocumento : DBEntityBase<Sige3Database>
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

		/// <summary>
		/// Int, sent fourth and read from column 4; no bound is applied here.
		/// </summary>
		private int _Pontos = 0;
		public virtual int Pontos
		{
			get
			{
				return this._Pontos;
			}
			set
			{
				this._Pontos = value;
			}
		}

		/// <summary>
		/// Decimal defaulting to 0m; it is sent second, right after deleted, and read from column 1
		/// with GetDecimal.
		/// </summary>
		private decimal _FactorConvercao = 0m;
		public virtual decimal FactorConvercao
		{
			get
			{
				return this._FactorConvercao;
			}
			set
			{
				this._FactorConvercao = value;
			}
		}

		private long _refDocumento = 0;
		public virtual long refDocumento
		{
			get
			{
				return this._refDocumento;
			}
			set
			{
				this._refDocumento = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPontosDocumento
		public tblPontosDocumento ( Sige3Database Database ) : base( Database ) {  }
		#region GetData
		#endregion

		#region FillParameters
		/// <summary>
		/// Order: deleted, FactorConvercao, PC, Pontos, refDocumento, USR. FillTypes lists int,
		/// decimal, long, int, long, long for these same positions.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters ) {
			Parameters.Add( (int)deleted );
			Parameters.Add( _FactorConvercao );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( _Pontos );
			Parameters.Add( base.SetReference( _refDocumento ) );
			Parameters.Add( base.Database.GetUSR() );
		}

		/// <summary>
		/// Uses the insert order with ID appended as the seventh argument.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters ) {
			Parameters.Add( (int)deleted );
			Parameters.Add( _FactorConvercao );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( _Pontos );
			Parameters.Add( base.SetReference( _refDocumento ) );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( ID );
		}
		#endregion

		#region FillInstance
		/// <summary>
		/// ID is read from column 2 and UPD from column 6; the method always returns true.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._FactorConvercao = dr.GetDecimal(1);
			this._ID = dr.GetInt64(2);
			this._PC = dr.GetInt64(3);
			this._Pontos = dr.GetInt32(4);
			this._refDocumento = dr.GetInt64(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
			return true;
		}

		#endregion

		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "deleted" );
			propriedades.Add( "FactorConvercao" );
			propriedades.Add( "PC" );
			propriedades.Add( "Pontos" );
			propriedades.Add( "refDocumento" );
			propriedades.Add( "USR" );
		}
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(int) );
			tipos.Add( typeof(decimal) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(int) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
		}
		#endregion
	}
}
