/*
 * Abstract entity pairing an int Tipo with a long Referencia, plus the shared deleted, ID, UPD,
 * USR and PC columns. Saving builds five values (six on update) ordered like FillProperties and
 * typed like FillTypes. Loading reads seven columns by ordinal.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTr2000ExportarFiltro
		: DBEntityBase<Sige3Database>
	{
		public tblTr2000ExportarFiltro( Sige3Database Database )
			: base( Database )
		{
		}

		long _ID = 0;
		Deleteds _deleted = 0;
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _PC = 0;
		int _Tipo = 0;
		long _Referencia = 0;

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

		public virtual int Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}

		public virtual long Referencia
		{
			get { return _Referencia; }
			set { _Referencia = value; }
		}

		/// <summary>
		/// Sends deleted, the current PC, Referencia, Tipo and the current USR. The _PC and _USR
		/// fields are not used.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Referencia );
			Parameters.Add( _Tipo );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _Referencia );
			Parameters.Add( _Tipo );
			Parameters.Add( Database.GetUSR() );
			// ID goes last as the sixth parameter.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Ordinals 0 to 6 hold deleted, ID, PC, Referencia, Tipo, UPD and USR. Tipo is read with
		/// GetInt32 to match its int field.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds)dr.GetInt32( 0 );
			_ID = dr.GetInt64( 1 );
			_PC = dr.GetInt64( 2 );
			_Referencia = dr.GetInt64( 3 );
			_Tipo = dr.GetInt32( 4 );
			_UPD = dr.GetDateTime( 5 );
			_USR = dr.GetInt64( 6 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "PC" );
			propriedades.Add( "Referencia" );
			propriedades.Add( "Tipo" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Tipo is the only Int32 besides deleted. This order must stay aligned with
		/// FillProperties.
		/// </summary>
		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Int64) );
		}
	}
}
