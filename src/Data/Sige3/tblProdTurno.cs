/*
 * Holds one row with a name, a start time and an end time, and converts it to and from database
 * values for DBEntityBase. FillParametersInsert, FillProperties and FillTypes agree on a six-entry
 * order, with the end time before the start time. FillParametersUpdate repeats that order and
 * appends ID. InitFromReader reads eight columns, with ID at 5 and UPD at 6. PC and USR are
 * written from Database, and UPD is only read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeLor.Data.Sige3
{
	[ Serializable ]
	public abstract class tblProdTurno
		: DBEntityBase<Sige3Database>
	{

private Int64 _ID = 0;
private Deleteds _deleted = 0;
private String _Nome = String.Empty;
/// <summary>
/// Inicio and Fim default to 1800-01-01 and go through GetValidDateTime when written.
/// </summary>
private DateTime _Inicio = new DateTime(1800,1,1);
private DateTime _Fim = new DateTime(1800,1,1);
private DateTime _UPD = new DateTime(1800,1,1);
private Int64 _USR = 0;
private Int64 _PC = 0;


		public tblProdTurno( Sige3Database Database )
			: base( Database )
		{
		}

		public override long ID
		{
			get{ return _ID;}
			set{ _ID = value;}
		}

		/// <summary>
		/// Alias of ID over the same _ID field.
		/// </summary>
		public long ProdTurnoID
		{
			get{ return _ID;}
			set{ _ID = value;}
		}

		public override Deleteds deleted
		{
			get{ return _deleted;}
			set{ _deleted = value;}
		}

		public virtual string Nome
		{
			get{ return _Nome;}
			set{ _Nome = value;}
		}

		public virtual DateTime Inicio
		{
			get{ return _Inicio;}
			set{ _Inicio = value;}
		}

		public virtual DateTime Fim
		{
			get{ return _Fim;}
			set{ _Fim = value;}
		}

		public virtual DateTime UPD
		{
			get{ return _UPD;}
			set{ _UPD = value;}
		}

		public virtual long USR
		{
			get{ return _USR;}
			set{ _USR = value;}
		}

		public virtual long PC
		{
			get{ return _PC;}
			set{ _PC = value;}
		}

		protected override void FillParametersInsert( List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( GetValidDateTime( _Fim) );
			Parameters.Add( GetValidDateTime( _Inicio) );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( GetValidDateTime( _Fim) );
			Parameters.Add( GetValidDateTime( _Inicio) );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( Database.GetUSR() );
			Parameters.Add( ID );
		}

		/// <summary>
		/// ID at column 5 and UPD at column 6 come after PC, so USR is read from column 7 although
		/// it is entry 5 in FillProperties.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds) dr.GetInt32( 0 );
			_Fim = (DateTime) dr.GetDateTime( 1 );
			_Inicio = (DateTime) dr.GetDateTime( 2 );
			_Nome = (String) dr.GetString( 3 );
			_PC = (Int64) dr.GetInt64( 4 );
			_ID = (Int64) dr.GetInt64( 5 );
			_UPD = (DateTime) dr.GetDateTime( 6 );
			_USR = (Int64) dr.GetInt64( 7 );
			return true;
		}
		protected override void FillProperties( List<string> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "Fim" );
			propriedades.Add( "Inicio" );
			propriedades.Add( "Nome" );
			propriedades.Add( "PC" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Int32 comes first for the int cast of deleted, then two DateTimes in Fim, Inicio order,
		/// as in the parameter lists.
		/// </summary>
		protected override void FillTypes( List<Type> tipos )
		{
			tipos.Add( typeof( Int32 ) );
			tipos.Add( typeof( DateTime ) );
			tipos.Add( typeof( DateTime ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int64 ) );
		}

	}


}
