/*
 * Holds one row with a date, five text fields and four numeric references, and converts it to and
 * from database values for DBEntityBase. FillParametersInsert, FillProperties and FillTypes must
 * line up position by position over thirteen entries. FillParametersUpdate repeats those thirteen
 * values and appends ID. InitFromReader reads a fifteen-column row by ordinal, with ID at 6 and
 * UPD at 13. PC and USR are written from the Database object rather than from their fields, and
 * UPD is read only.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeLor.Data.Sige3
{
	[ Serializable ]
	public abstract class tblProdAgenda
		: DBEntityBase<Sige3Database>
	{

private Int64 _ID = 0;
private Deleteds _deleted = 0;
private DateTime _UPD = new DateTime(1800,1,1);
private Int64 _USR = 0;
private Int64 _PC = 0;
private Int64 _refProduto = 0;
private Int64 _refPeriodo = 0;
private Int64 _refRefeitorio = 0;
/// <summary>
/// _Data starts at 1800-01-01 like the other dates; every write passes it through GetValidDateTime.
/// </summary>
private DateTime _Data = new DateTime(1800,1,1);
private String _Sopa = String.Empty;
private String _Prato1 = String.Empty;
private String _Prato2 = String.Empty;
private String _Sobremesa = String.Empty;
private String _Outros = String.Empty;
private Int64 _refRefeicaoRegra = 0;


		public tblProdAgenda( Sige3Database Database )
			: base( Database )
		{
		}

		public override long ID
		{
			get{ return _ID;}
			set{ _ID = value;}
		}

		/// <summary>
		/// Alias of ID over the same _ID field; setting either one changes both.
		/// </summary>
		public long ProdAgendaID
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

		public virtual long refProduto
		{
			get{ return _refProduto;}
			set{ _refProduto = value;}
		}

		public virtual long refPeriodo
		{
			get{ return _refPeriodo;}
			set{ _refPeriodo = value;}
		}

		public virtual long refRefeitorio
		{
			get{ return _refRefeitorio;}
			set{ _refRefeitorio = value;}
		}

		public virtual DateTime Data
		{
			get{ return _Data;}
			set{ _Data = value;}
		}

		public virtual string Sopa
		{
			get{ return _Sopa;}
			set{ _Sopa = value;}
		}

		public virtual string Prato1
		{
			get{ return _Prato1;}
			set{ _Prato1 = value;}
		}

		public virtual string Prato2
		{
			get{ return _Prato2;}
			set{ _Prato2 = value;}
		}

		public virtual string Sobremesa
		{
			get{ return _Sobremesa;}
			set{ _Sobremesa = value;}
		}

		public virtual string Outros
		{
			get{ return _Outros;}
			set{ _Outros = value;}
		}

		public virtual long refRefeicaoRegra
		{
			get{ return _refRefeicaoRegra;}
			set{ _refRefeicaoRegra = value;}
		}

		/// <summary>
		/// Thirteen values. Data goes through GetValidDateTime, and refPeriodo and refProduto go
		/// through SetReference, while refRefeicaoRegra and refRefeitorio are passed as the raw
		/// long. A new column must be added at the same position here, in FillParametersUpdate, in
		/// FillProperties and in FillTypes.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters )
		{
			Parameters.Add( GetValidDateTime( _Data) );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Outros );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Prato1 );
			Parameters.Add( _Prato2 );
			Parameters.Add( SetReference( _refPeriodo) );
			Parameters.Add( SetReference( _refProduto) );
			Parameters.Add( _refRefeicaoRegra );
			Parameters.Add( _refRefeitorio );
			Parameters.Add( _Sobremesa );
			Parameters.Add( _Sopa );
			Parameters.Add( Database.GetUSR() );
		}

		/// <summary>
		/// Identical to the insert list, with ID appended as the fourteenth value.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters )
		{
			Parameters.Add( GetValidDateTime( _Data) );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Outros );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Prato1 );
			Parameters.Add( _Prato2 );
			Parameters.Add( SetReference( _refPeriodo) );
			Parameters.Add( SetReference( _refProduto) );
			Parameters.Add( _refRefeicaoRegra );
			Parameters.Add( _refRefeitorio );
			Parameters.Add( _Sobremesa );
			Parameters.Add( _Sopa );
			Parameters.Add( Database.GetUSR() );
			Parameters.Add( ID );
		}

		/// <summary>
		/// ID is read from column 6, between Prato2 and refPeriodo, so every later field sits one
		/// past its FillProperties index. For example, Sopa is index 11 there but is read from
		/// column 12. UPD at 13 pushes USR to 14.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_Data = (DateTime) dr.GetDateTime( 0 );
			_deleted = (Deleteds) dr.GetInt32( 1 );
			_Outros = (String) dr.GetString( 2 );
			_PC = (Int64) dr.GetInt64( 3 );
			_Prato1 = (String) dr.GetString( 4 );
			_Prato2 = (String) dr.GetString( 5 );
			_ID = (Int64) dr.GetInt64( 6 );
			_refPeriodo = (Int64) dr.GetInt64( 7 );
			_refProduto = (Int64) dr.GetInt64( 8 );
			_refRefeicaoRegra = (Int64) dr.GetInt64( 9 );
			_refRefeitorio = (Int64) dr.GetInt64( 10 );
			_Sobremesa = (String) dr.GetString( 11 );
			_Sopa = (String) dr.GetString( 12 );
			_UPD = (DateTime) dr.GetDateTime( 13 );
			_USR = (Int64) dr.GetInt64( 14 );
			return true;
		}
		/// <summary>
		/// Names of the thirteen written values in parameter order. UPD and ID are absent because
		/// neither is in the insert list.
		/// </summary>
		protected override void FillProperties( List<string> propriedades )
		{
			propriedades.Add( "Data" );
			propriedades.Add( "deleted" );
			propriedades.Add( "Outros" );
			propriedades.Add( "PC" );
			propriedades.Add( "Prato1" );
			propriedades.Add( "Prato2" );
			propriedades.Add( "refPeriodo" );
			propriedades.Add( "refProduto" );
			propriedades.Add( "refRefeicaoRegra" );
			propriedades.Add( "refRefeitorio" );
			propriedades.Add( "Sobremesa" );
			propriedades.Add( "Sopa" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Types of those thirteen values. Index 1 is Int32 for the int cast of deleted; indexes 3,
		/// 6 to 9 and 12 are Int64; indexes 2, 4, 5, 10 and 11 are String for the five text fields.
		/// </summary>
		protected override void FillTypes( List<Type> tipos )
		{
			tipos.Add( typeof( DateTime ) );
			tipos.Add( typeof( Int32 ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( Int64 ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( String ) );
			tipos.Add( typeof( Int64 ) );
		}

	}


}
