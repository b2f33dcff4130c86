/*
 * Abstract entity for a row linked by refTipodocumentoserie, holding the Linha1 string, a Bold
 * flag and the Tamanho and Alinhado ints, plus deleted, ID, UPD, USR and PC. Writes build a
 * positional parameter list in column-name order, with the same eight slots named by
 * FillProperties and typed by FillTypes. Reads take a result row by ordinal. Tamanho and Alinhado
 * have no range check here, so any int is sent as given.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTipoDocumentoSerieHeader
		: DBEntityBase<Sige3Database>
	{
        public tblTipoDocumentoSerieHeader(Sige3Database Database)
			: base( Database )
		{
		}

		long _ID = 0;
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _PC = 0;
		Deleteds _deleted = 0;
		/// <summary>
		/// A plain long that is sent unwrapped, unlike the references passed through SetReference
		/// in tblTipoDocumentoSerie. 0 is its default.
		/// </summary>
		long _refTipodocumentoserie = 0;
		string _Linha1 = "";
		bool _Bold = false;
		int _Tamanho = 0;
		int _Alinhado = 0;

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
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

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual long refTipodocumentoserie
		{
			get { return _refTipodocumentoserie; }
			set { _refTipodocumentoserie = value; }
		}

		public virtual string Linha1
		{
			get { return _Linha1; }
			set { _Linha1 = value; }
		}

		public virtual bool Bold
		{
			get { return _Bold; }
			set { _Bold = value; }
		}

		public virtual int Tamanho
		{
			get { return _Tamanho; }
			set { _Tamanho = value; }
		}

		public virtual int Alinhado
		{
			get { return _Alinhado; }
			set { _Alinhado = value; }
		}

		/// <summary>
		/// Eight values: Alinhado, Bold, deleted as an int, Linha1, the current PC,
		/// refTipodocumentoserie, Tamanho and the current USR.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( _Alinhado );
			Parameters.Add( _Bold );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Linha1 );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _refTipodocumentoserie );
			Parameters.Add( _Tamanho );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( _Alinhado );
			Parameters.Add( _Bold );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Linha1 );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _refTipodocumentoserie );
			Parameters.Add( _Tamanho );
			Parameters.Add( Database.GetUSR() );
			// ID goes last, making nine parameters in all.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Ordinals 0 to 9 are in name order, so deleted is at 2, ID at 3 before Linha1, and UPD at
		/// 8 between Tamanho and USR.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_Alinhado = dr.GetInt32( 0 );
			_Bold = dr.GetBoolean( 1 );
			_deleted = (Deleteds)dr.GetInt32( 2 );
			_ID = dr.GetInt64( 3 );
			_Linha1 = dr.GetString( 4 );
			_PC = dr.GetInt64( 5 );
			_refTipodocumentoserie = dr.GetInt64( 6 );
			_Tamanho = dr.GetInt32( 7 );
			_UPD = dr.GetDateTime( 8 );
			_USR = dr.GetInt64( 9 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "Alinhado" );
			propriedades.Add( "Bold" );
			propriedades.Add( "deleted" );
			propriedades.Add( "Linha1" );
			propriedades.Add( "PC" );
			propriedades.Add( "refTipodocumentoserie" );
			propriedades.Add( "Tamanho" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Three Int32 slots (Alinhado, deleted, Tamanho), one Boolean, one String and three Int64,
		/// matching FillProperties by index.
		/// </summary>
		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Boolean) );
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(String) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Int64) );
		}
	}
}
