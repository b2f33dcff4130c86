/*
 * Abstract entity holding a DataInicio and DataFim pair with the shared deleted, ID, UPD, USR and
 * PC columns. Saving sends both dates through GetValidDateTime, then deleted and the current PC
 * and USR from Database, and update appends ID. InitFromReader reads seven columns by ordinal.
 * FillProperties and FillTypes describe the same five written slots in the same order.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTr2000ExportarLog
		: DBEntityBase<Sige3Database>
	{
		public tblTr2000ExportarLog( Sige3Database Database )
			: base( Database )
		{
		}

		long _ID = 0;
		Deleteds _deleted = 0;
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _PC = 0;
		/// <summary>
		/// Both dates default to 1800-01-01 as the unset marker. Nothing here checks that
		/// DataInicio comes before DataFim.
		/// </summary>
		DateTime _DataInicio = new DateTime( 1800, 1, 1 );
		DateTime _DataFim = new DateTime( 1800, 1, 1 );

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual DateTime DataInicio
		{
			get { return _DataInicio; }
			set { _DataInicio = value; }
		}

		public virtual DateTime DataFim
		{
			get { return _DataFim; }
			set { _DataFim = value; }
		}

		/// <summary>
		/// DataFim precedes DataInicio because the slots follow column names alphabetically.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( GetValidDateTime( _DataFim ) );
			Parameters.Add( GetValidDateTime( _DataInicio ) );
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( GetValidDateTime( _DataFim ) );
			Parameters.Add( GetValidDateTime( _DataInicio ) );
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( Database.GetUSR() );
			// ID goes last, making six parameters.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Ordinals 0 to 6 hold DataFim, DataInicio, deleted, ID, PC, UPD and USR. Dates are taken
		/// as returned, without GetValidDateTime.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_DataFim = dr.GetDateTime( 0 );
			_DataInicio = dr.GetDateTime( 1 );
			_deleted = (Deleteds)dr.GetInt32( 2 );
			_ID = dr.GetInt64( 3 );
			_PC = dr.GetInt64( 4 );
			_UPD = dr.GetDateTime( 5 );
			_USR = dr.GetInt64( 6 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "DataFim" );
			propriedades.Add( "DataInicio" );
			propriedades.Add( "deleted" );
			propriedades.Add( "PC" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Two DateTime, one Int32 and two Int64 values, matching FillProperties by index.
		/// </summary>
		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(DateTime) );
			tipos.Add( typeof(DateTime) );
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
		}
	}
}
