/*
 * Maps a row holding a Nome string and the shared deleted, ID, UPD, USR and PC columns onto an
 * abstract entity over Sige3Database. The DBEntityBase overrides work by position. FillProperties
 * and FillTypes name and type the written columns, FillParametersInsert and FillParametersUpdate
 * supply values in that same order, and InitFromReader reads a result row by ordinal. Adding or
 * reordering a column means changing all five methods together.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTR2000Perfil
		: DBEntityBase<Sige3Database>
	{
		public tblTR2000Perfil( Sige3Database Database )
			: base( Database )
		{
		}

		long _ID = 0;
		Deleteds _deleted = 0;
		/// <summary>
		/// 1800-01-01 marks a timestamp not yet loaded. UPD is set only by InitFromReader and is
		/// never sent on insert or update.
		/// </summary>
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _PC = 0;
		string _Nome = "";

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

		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		/// <summary>
		/// PC and USR come from Database.GetPC() and Database.GetUSR() at save time, so values set
		/// on the PC and USR properties are not written.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( _Nome );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( Database.GetUSR() );
			// ID goes last, after the same four values as insert, giving five parameters.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Expects deleted, ID, Nome, PC, UPD and USR at ordinals 0 to 5, reading deleted as an int
		/// and casting it back to Deleteds. Always returns true.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds)dr.GetInt32( 0 );
			_ID = dr.GetInt64( 1 );
			_Nome = dr.GetString( 2 );
			_PC = dr.GetInt64( 3 );
			_UPD = dr.GetDateTime( 4 );
			_USR = dr.GetInt64( 5 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "Nome" );
			propriedades.Add( "PC" );
			propriedades.Add( "USR" );
		}

		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(String) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
		}
	}
}
