/*
 * Maps a tblTipoDocumentoSerie row onto an abstract entity over Sige3Database, with seventeen
 * written columns plus ID and UPD. Saving fills a positional parameter list in column-name order.
 * The two dates pass through GetValidDateTime, and refEntidade and refTipoDocumento pass through
 * SetReference. FillProperties and FillTypes name and type those same seventeen slots.
 * InitFromReader reads nineteen columns by ordinal, placing ID after Sigla instead of in name
 * order. Any column change has to be made in all five override methods at once.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTipoDocumentoSerie
		: DBEntityBase<Sige3Database>
	{
		public tblTipoDocumentoSerie( Sige3Database Database )
			: base( Database )
		{
		}

		long _ID = 0;
		Deleteds _deleted = 0;
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _PC = 0;
		long _refTipoDocumento = 0;
		string _Codigo = "";
		string _Nome = "";
		string _Sigla = "";
		bool _Demo = false;
		bool _Activa = false;
		long _refEstablecimento = 0;
		/// <summary>
		/// Both dates start at 1800-01-01, the value these entities use for unset. They pass
		/// through GetValidDateTime before every write.
		/// </summary>
		DateTime _DataInicio = new DateTime( 1800, 1, 1 );
		DateTime _DataFim = new DateTime( 1800, 1, 1 );
		long _FimActivo = 0;
		long _refSerieNaoSimplificada = 0;
		int _Copias = 0;
		long _refEntidade = 0;
		string _CodigoValidacao = "";

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// A second name for the same _ID field, so setting either property changes both.
		/// </summary>
		public long TipoDocumentoSerieID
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

		public virtual long refTipoDocumento
		{
			get { return _refTipoDocumento; }
			set { _refTipoDocumento = value; }
		}

		public virtual string Codigo
		{
			get { return _Codigo; }
			set { _Codigo = value; }
		}

		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		public virtual string Sigla
		{
			get { return _Sigla; }
			set { _Sigla = value; }
		}

		public virtual bool Demo
		{
			get { return _Demo; }
			set { _Demo = value; }
		}

		public virtual bool Activa
		{
			get { return _Activa; }
			set { _Activa = value; }
		}

		public virtual long refEstablecimento
		{
			get { return _refEstablecimento; }
			set { _refEstablecimento = value; }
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

		public virtual long FimActivo
		{
			get { return _FimActivo; }
			set { _FimActivo = value; }
		}

		public virtual long refSerieNaoSimplificada
		{
			get { return _refSerieNaoSimplificada; }
			set { _refSerieNaoSimplificada = value; }
		}

		public virtual int Copias
		{
			get { return _Copias; }
			set { _Copias = value; }
		}

		public virtual long refEntidade
		{
			get { return _refEntidade; }
			set { _refEntidade = value; }
		}

		public virtual string CodigoValidacao
		{
			get { return _CodigoValidacao; }
			set { _CodigoValidacao = value; }
		}

		/// <summary>
		/// Values follow column names alphabetically, ignoring case, so deleted sits between
		/// DataInicio and Demo. refEntidade and refTipoDocumento are wrapped in SetReference, while
		/// refEstablecimento and refSerieNaoSimplificada go in as plain longs. PC and USR are taken
		/// from Database, not from the fields.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( _Activa );
			Parameters.Add( _Codigo );
			Parameters.Add( _CodigoValidacao );
			Parameters.Add( _Copias );
			Parameters.Add( GetValidDateTime( _DataFim ) );
			Parameters.Add( GetValidDateTime( _DataInicio ) );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Demo );
			Parameters.Add( _FimActivo );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( SetReference( _refEntidade ) );
			Parameters.Add( _refEstablecimento );
			Parameters.Add( _refSerieNaoSimplificada );
			Parameters.Add( SetReference( _refTipoDocumento ) );
			Parameters.Add( _Sigla );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( _Activa );
			Parameters.Add( _Codigo );
			Parameters.Add( _CodigoValidacao );
			Parameters.Add( _Copias );
			Parameters.Add( GetValidDateTime( _DataFim ) );
			Parameters.Add( GetValidDateTime( _DataInicio ) );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Demo );
			Parameters.Add( _FimActivo );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( SetReference( _refEntidade ) );
			Parameters.Add( _refEstablecimento );
			Parameters.Add( _refSerieNaoSimplificada );
			Parameters.Add( SetReference( _refTipoDocumento ) );
			Parameters.Add( _Sigla );
			Parameters.Add( Database.GetUSR() );
			// ID is appended as the eighteenth parameter, after the same seventeen insert values.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Ordinals 0 to 15 follow the parameter order from Activa to Sigla, with the stored PC at
		/// 10 and refTipoDocumento at 14. ID follows at 16, UPD at 17 and USR at 18. Dates are
		/// taken as returned, without GetValidDateTime.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_Activa = dr.GetBoolean( 0 );
			_Codigo = dr.GetString( 1 );
			_CodigoValidacao = dr.GetString( 2 );
			_Copias = dr.GetInt32( 3 );
			_DataFim = dr.GetDateTime( 4 );
			_DataInicio = dr.GetDateTime( 5 );
			_deleted = (Deleteds)dr.GetInt32( 6 );
			_Demo = dr.GetBoolean( 7 );
			_FimActivo = dr.GetInt64( 8 );
			_Nome = dr.GetString( 9 );
			_PC = dr.GetInt64( 10 );
			_refEntidade = dr.GetInt64( 11 );
			_refEstablecimento = dr.GetInt64( 12 );
			_refSerieNaoSimplificada = dr.GetInt64( 13 );
			_refTipoDocumento = dr.GetInt64( 14 );
			_Sigla = dr.GetString( 15 );
			_ID = dr.GetInt64( 16 );
			_UPD = dr.GetDateTime( 17 );
			_USR = dr.GetInt64( 18 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "Activa" );
			propriedades.Add( "Codigo" );
			propriedades.Add( "CodigoValidacao" );
			propriedades.Add( "Copias" );
			propriedades.Add( "DataFim" );
			propriedades.Add( "DataInicio" );
			propriedades.Add( "deleted" );
			propriedades.Add( "Demo" );
			propriedades.Add( "FimActivo" );
			propriedades.Add( "Nome" );
			propriedades.Add( "PC" );
			propriedades.Add( "refEntidade" );
			propriedades.Add( "refEstablecimento" );
			propriedades.Add( "refSerieNaoSimplificada" );
			propriedades.Add( "refTipoDocumento" );
			propriedades.Add( "Sigla" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Seventeen types, one per name in FillProperties. Copias (fourth) and deleted (seventh)
		/// are Int32, FimActivo and the references are Int64, and the two dates are DateTime.
		/// </summary>
		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(Boolean) );
			tipos.Add( typeof(String) );
			tipos.Add( typeof(String) );
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(DateTime) );
			tipos.Add( typeof(DateTime) );
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Boolean) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(String) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(String) );
			tipos.Add( typeof(Int64) );
		}
	}
}
