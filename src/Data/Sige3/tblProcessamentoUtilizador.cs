/*
 * Holds one row that links a refProcessamento to a refUtilizador, with a Processado flag and an
 * ErrorMessage, and converts it to and from database values for DBEntityBase. Four overrides must
 * stay aligned position by position. FillParametersInsert builds the values, FillProperties names
 * each one and FillTypes gives its CLR type, with seven entries in each. FillParametersUpdate
 * repeats the insert values and appends ID. InitFromReader reads a nine-column row by ordinal, in
 * an order of its own. PC and USR are written from Database.GetPC() and Database.GetUSR() rather
 * than from their fields, and UPD is only read, never written.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Abstract, so rows are materialised through a concrete subclass such as the T of
	/// tblProcessamentoUtilizadorList.
	/// </summary>
	[ Serializable ]
	public abstract class tblProcessamentoUtilizador
		: DBEntityBase<Sige3Database>
	{

private Int64 _ID = 0;
private Deleteds _deleted = 0;
/// <summary>
/// UPD keeps 1800-01-01 until InitFromReader sets it from column 7; no write path in this class
/// sends it back.
/// </summary>
private DateTime _UPD = new DateTime(1800,1,1);
private Int64 _USR = 0;
private Int64 _PC = 0;
private Int64 _refProcessamento = 0;
private Int64 _refUtilizador = 0;
private String _ErrorMessage = String.Empty;
private Boolean _Processado = false;


		public tblProcessamentoUtilizador( Sige3Database Database )
			: base( Database )
		{
		}

		public override long ID
		{
			get{ return _ID;}
			set{ _ID = value;}
		}

		/// <summary>
		/// Alias of ID: both read and write the same _ID field, so setting either one changes the
		/// other.
		/// </summary>
		public long ProcessamentoUtilizadorID
		{
			get{ return _ID;}
			set{ _ID = value;}
		}

		public override Deleteds deleted
		{
			get{ return _deleted;}
			set{ _deleted = value;}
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

		public virtual long refProcessamento
		{
			get{ return _refProcessamento;}
			set{ _refProcessamento = value;}
		}

		public virtual long refUtilizador
		{
			get{ return _refUtilizador;}
			set{ _refUtilizador = value;}
		}

		public virtual string ErrorMessage
		{
			get{ return _ErrorMessage;}
			set{ _ErrorMessage = value;}
		}

		public virtual bool Processado
		{
			get{ return _Processado;}
			set{ _Processado = value;}
		}

		protected override void FillParametersInsert( List<object> Parameters )
		{
			// deleted is cast to int, so the enum is sent as Int32, matching FillTypes entry 0.
			Parameters.Add( (int)deleted );
			Parameters.Add( _ErrorMessage );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Processado );
			Parameters.Add( SetReference( _refProcessamento) );
			Parameters.Add( SetReference( _refUtilizador) );
			Parameters.Add( Database.GetUSR() );
		}

		/// <summary>
		/// Same seven values in the same order as the insert list, with ID appended as the eighth
		/// and last value.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( _ErrorMessage );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Processado );
			Parameters.Add( SetReference( _refProcessamento) );
			Parameters.Add( SetReference( _refUtilizador) );
			Parameters.Add( Database.GetUSR() );
			Parameters.Add( ID );
		}

		/// <summary>
		/// Ordinals follow the result set, not the parameter order. ID sits at 4, between
		/// Processado and refProcessamento, and UPD at 7, so refUtilizador is column 6 although it
		/// is entry 5 in FillProperties.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds) dr.GetInt32( 0 );
			_ErrorMessage = (String) dr.GetString( 1 );
			_PC = (Int64) dr.GetInt64( 2 );
			_Processado = (Boolean) dr.GetBoolean( 3 );
			_ID = (Int64) dr.GetInt64( 4 );
			_refProcessamento = (Int64) dr.GetInt64( 5 );
			_refUtilizador = (Int64) dr.GetInt64( 6 );
			_UPD = (DateTime) dr.GetDateTime( 7 );
			_USR = (Int64) dr.GetInt64( 8 );
			return true;
		}
		/// <summary>
		/// Names the insert values in order. For example, entry 2 is "PC", which matches
		/// Database.GetPC() at index 2 of FillParametersInsert.
		/// </summary>
		protected override void FillProperties( List<string> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "ErrorMessage" );
			propriedades.Add( "PC" );
			propriedades.Add( "Processado" );
			propriedades.Add( "refProcessamento" );
			propriedades.Add( "refUtilizador" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// CLR types of the same seven entries. deleted is Int32 because of the int cast, and
		/// Processado is Boolean.
		/// </summary>
		protected override void FillTypes( List<Type> tipos )
		{
			tipos.Add( typeof( Int32 ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Boolean ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int64 ) );
		}

	}


}
