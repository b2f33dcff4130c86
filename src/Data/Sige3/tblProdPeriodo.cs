/*
 * Holds one row with a name, a start and an end time, an external identifier and an integer Tipo,
 * and converts it to and from database values for DBEntityBase. The insert list, FillProperties
 * and FillTypes share an eight-entry order. FillParametersUpdate repeats that order before
 * appending ID. InitFromReader uses its own ten-column order, with ID at 6 and UPD at 8. PC and
 * USR are written from Database, and UPD is only read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeLor.Data.Sige3
{
	[ Serializable ]
	public abstract class tblProdPeriodo
		: DBEntityBase<Sige3Database>
	{

		private Int64 _ID = 0;
		private Deleteds _deleted = 0;
		private String _Nome = String.Empty;
		/// <summary>
		/// HoraInicio and HoraFim start at 1800-01-01 and are passed through GetValidDateTime on
		/// every write.
		/// </summary>
		private DateTime _HoraInicio = new DateTime(1800,1,1);
		private DateTime _HoraFim = new DateTime(1800,1,1);
		private String _ExternalID = String.Empty;
		private Int32 _Tipo = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;


		public tblProdPeriodo( Sige3Database Database )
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
		public long ProdPeriodoID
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

		public virtual DateTime HoraInicio
		{
			get{ return _HoraInicio;}
			set{ _HoraInicio = value;}
		}

		public virtual DateTime HoraFim
		{
			get{ return _HoraFim;}
			set{ _HoraFim = value;}
		}

		public virtual string ExternalID
		{
			get{ return _ExternalID;}
			set{ _ExternalID = value;}
		}

		public virtual int Tipo
		{
			get{ return _Tipo;}
			set{ _Tipo = value;}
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

		/// <summary>
		/// HoraFim is written before HoraInicio. Keep this end-then-start order when changing this
		/// list, FillParametersUpdate, FillProperties or FillTypes, or the values will shift
		/// against their names and types.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( _ExternalID );
			Parameters.Add( GetValidDateTime( _HoraFim) );
			Parameters.Add( GetValidDateTime( _HoraInicio) );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Tipo );
			Parameters.Add( Database.GetUSR() );
		}

		/// <summary>
		/// Insert values plus ID as the ninth and last value.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( _ExternalID );
			Parameters.Add( GetValidDateTime( _HoraFim) );
			Parameters.Add( GetValidDateTime( _HoraInicio) );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Tipo );
			Parameters.Add( Database.GetUSR() );
			Parameters.Add( ID );
		}

		/// <summary>
		/// ID is read from column 6, between PC and Tipo, so Tipo and USR come from columns 7 and 9
		/// instead of their FillProperties positions 6 and 7.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds) dr.GetInt32( 0 );
			_ExternalID = (String) dr.GetString( 1 );
			_HoraFim = (DateTime) dr.GetDateTime( 2 );
			_HoraInicio = (DateTime) dr.GetDateTime( 3 );
			_Nome = (String) dr.GetString( 4 );
			_PC = (Int64) dr.GetInt64( 5 );
			_ID = (Int64) dr.GetInt64( 6 );
			_Tipo = (Int32) dr.GetInt32( 7 );
			_UPD = (DateTime) dr.GetDateTime( 8 );
			_USR = (Int64) dr.GetInt64( 9 );
			return true;
		}

		protected override void FillProperties( List<string> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "ExternalID" );
			propriedades.Add( "HoraFim" );
			propriedades.Add( "HoraInicio" );
			propriedades.Add( "Nome" );
			propriedades.Add( "PC" );
			propriedades.Add( "Tipo" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Tipo is Int32 at index 6, unlike the Int64 audit values on either side of it, matching
		/// its int field.
		/// </summary>
		protected override void FillTypes( List<Type> tipos )
		{
			tipos.Add( typeof( Int32 ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( DateTime ) );
			tipos.Add( typeof( DateTime ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int32 ) );
			tipos.Add( typeof( Int64 ) );
		}

	}


}
