/*
 * Abstract entity holding two long references, refTR2000Perfil and refPontoAcesso, with the shared
 * deleted, ID, UPD, USR and PC columns. Writes go through FillParametersInsert and
 * FillParametersUpdate, whose value order matches the names in FillProperties and the types in
 * FillTypes. Reads go through InitFromReader by column ordinal. Both references are plain longs
 * defaulting to 0, and nothing here checks what they point at.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTR2000PontoAcesso
		: DBEntityBase<Sige3Database>
	{
		public tblTR2000PontoAcesso( Sige3Database Database )
			: base( Database )
		{
		}

		long _ID = 0;
		Deleteds _deleted = 0;
		long _PC = 0;
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _refTR2000Perfil = 0;
		long _refPontoAcesso = 0;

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

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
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

		public virtual long refTR2000Perfil
		{
			get { return _refTR2000Perfil; }
			set { _refTR2000Perfil = value; }
		}

		public virtual long refPontoAcesso
		{
			get { return _refPontoAcesso; }
			set { _refPontoAcesso = value; }
		}

		/// <summary>
		/// Five values in column-name order: deleted as its int value, the current PC,
		/// refPontoAcesso, refTR2000Perfil, then the current USR. The _PC and _USR fields are not
		/// used here.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _refPontoAcesso );
			Parameters.Add( _refTR2000Perfil );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _refPontoAcesso );
			Parameters.Add( _refTR2000Perfil );
			Parameters.Add( Database.GetUSR() );
			// Update repeats the insert values and appends ID as the sixth parameter.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Reads ordinals 0 to 6 as deleted, ID, PC, refPontoAcesso, refTR2000Perfil, UPD and USR.
		/// A result set with columns in another order would fill the wrong fields.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds)dr.GetInt32( 0 );
			_ID = dr.GetInt64( 1 );
			_PC = dr.GetInt64( 2 );
			_refPontoAcesso = dr.GetInt64( 3 );
			_refTR2000Perfil = dr.GetInt64( 4 );
			_UPD = dr.GetDateTime( 5 );
			_USR = dr.GetInt64( 6 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "PC" );
			propriedades.Add( "refPontoAcesso" );
			propriedades.Add( "refTR2000Perfil" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// Int32 for deleted and Int64 for the other four, matching FillProperties by index.
		/// </summary>
		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
		}
	}
}
