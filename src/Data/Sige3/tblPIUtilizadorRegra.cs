/*
 * Holds one row linking refPIRegra and refPIUtilizador, together with the bookkeeping columns, and
 * maps it in both directions. InitFromReader fills the fields from reader columns 0 to 6. The
 * FillParameters methods build ordered argument lists for insert and update. FillProperties and
 * FillTypes give the names and types index by index, in the same order as the parameter lists
 * without ID. The PC and USR values sent on save come from the Database, not from the stored
 * fields, and UPD is read but never sent.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPIUtilizadorRegra : DBEntityBase<Sige3Database>
	{
		#region Propriedades
		#region Campos
		/// <summary>
		/// Set from column 1 by InitFromReader; insert never sends it, and update sends it last.
		/// </summary>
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

		/// <summary>
		/// Starts as (Deleteds)0 and travels as an int: it is cast with (int) on save and read with
		/// GetInt32, then cast back.
		/// </summary>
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

		/// <summary>
		/// Defaults to 1 January 1800 until InitFromReader sets it from column 5; no save method
		/// sends it.
		/// </summary>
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

		private long _refPIRegra = 0;
		public virtual long refPIRegra
		{
			get
			{
				return this._refPIRegra;
			}
			set
			{
				this._refPIRegra = value;
			}
		}

		private long _refPIUtilizador = 0;
		public virtual long refPIUtilizador
		{
			get
			{
				return this._refPIUtilizador;
			}
			set
			{
				this._refPIUtilizador = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPIUtilizadorRegra
		public tblPIUtilizadorRegra ( Sige3Database Database ) : base( Database ) {  }

		#region GetData
		#endregion

		#region FillParameters
		/// <summary>
		/// Arguments are positional: deleted, PC, refPIRegra, refPIUtilizador, USR. Changing their
		/// order or count must be matched in FillProperties and FillTypes, which list the same five
		/// entries in the same order.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters ) {
			Parameters.Add( (int)deleted );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refPIRegra ) );
			Parameters.Add( base.SetReference( _refPIUtilizador ) );
			Parameters.Add( base.Database.GetUSR() );
		}

		/// <summary>
		/// Sends the same five arguments as insert, with ID appended last; an instance whose ID is
		/// still 0 sends 0.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters ) {
			Parameters.Add( (int)deleted );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refPIRegra ) );
			Parameters.Add( base.SetReference( _refPIUtilizador ) );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( ID );
		}
		#endregion

		#region FillInstance
		/// <summary>
		/// Columns are read by position, not name, so the row must deliver deleted, ID, PC,
		/// refPIRegra, refPIUtilizador, UPD and USR at indexes 0 to 6; the method always returns
		/// true.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._PC = dr.GetInt64(2);
			this._refPIRegra = dr.GetInt64(3);
			this._refPIUtilizador = dr.GetInt64(4);
			this._UPD = dr.GetDateTime(5);
			this._USR = dr.GetInt64(6);
			return true;
		}

		#endregion

		/// <summary>
		/// Index i here pairs with index i in FillTypes: deleted goes with int, and the other four
		/// go with long.
		/// </summary>
		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "deleted" );
			propriedades.Add( "PC" );
			propriedades.Add( "refPIRegra" );
			propriedades.Add( "refPIUtilizador" );
			propriedades.Add( "USR" );
		}
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(int) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
		}
		#endregion
	}
}
