/*
 * Abstract entity tying refTR2000Perfil to a refUtilizador and a refUtilizadorGrupo, with the
 * shared deleted, ID, UPD, USR and PC columns. Saving builds a positional parameter list whose
 * order must match FillProperties and FillTypes. Loading reads a result row by fixed ordinals in
 * InitFromReader. All three references are longs defaulting to 0.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTR2000Utilizador
		: DBEntityBase<Sige3Database>
	{
		public tblTR2000Utilizador( Sige3Database Database )
			: base( Database )
		{
		}

		long _ID = 0;
		Deleteds _deleted = 0;
		DateTime _UPD = new DateTime( 1800, 1, 1 );
		long _USR = 0;
		long _PC = 0;
		long _refUtilizador = 0;
		long _refUtilizadorGrupo = 0;
		long _refTR2000Perfil = 0;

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

		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		public virtual long refUtilizadorGrupo
		{
			get { return _refUtilizadorGrupo; }
			set { _refUtilizadorGrupo = value; }
		}

		public virtual long refTR2000Perfil
		{
			get { return _refTR2000Perfil; }
			set { _refTR2000Perfil = value; }
		}

		/// <summary>
		/// Six values in column-name order. PC and USR come from Database at save time rather than
		/// from _PC and _USR.
		/// </summary>
		protected override void FillParametersInsert( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _refTR2000Perfil );
			Parameters.Add( _refUtilizador );
			Parameters.Add( _refUtilizadorGrupo );
			Parameters.Add( Database.GetUSR() );
		}

		protected override void FillParametersUpdate( System.Collections.Generic.List<object> Parameters )
		{
			Parameters.Add( (int)deleted );
			Parameters.Add( Database.GetPC() );
			Parameters.Add( _refTR2000Perfil );
			Parameters.Add( _refUtilizador );
			Parameters.Add( _refUtilizadorGrupo );
			Parameters.Add( Database.GetUSR() );
			// ID is appended last, so update sends seven parameters.
			Parameters.Add( ID );
		}

		/// <summary>
		/// Ordinals 0 to 7 hold deleted, ID, PC, refTR2000Perfil, refUtilizador,
		/// refUtilizadorGrupo, UPD and USR. A result set with fewer or reordered columns breaks
		/// this mapping.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
			_deleted = (Deleteds)dr.GetInt32( 0 );
			_ID = dr.GetInt64( 1 );
			_PC = dr.GetInt64( 2 );
			_refTR2000Perfil = dr.GetInt64( 3 );
			_refUtilizador = dr.GetInt64( 4 );
			_refUtilizadorGrupo = dr.GetInt64( 5 );
			_UPD = dr.GetDateTime( 6 );
			_USR = dr.GetInt64( 7 );
			return true;
		}

		protected override void FillProperties( System.Collections.Generic.List<System.String> propriedades )
		{
			propriedades.Add( "deleted" );
			propriedades.Add( "PC" );
			propriedades.Add( "refTR2000Perfil" );
			propriedades.Add( "refUtilizador" );
			propriedades.Add( "refUtilizadorGrupo" );
			propriedades.Add( "USR" );
		}

		/// <summary>
		/// One Int32 for deleted, then five Int64 values, matching the six names in FillProperties
		/// by index.
		/// </summary>
		protected override void FillTypes( System.Collections.Generic.List<Type> tipos )
		{
			tipos.Add( typeof(Int32) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
			tipos.Add( typeof(Int64) );
		}
	}
}
