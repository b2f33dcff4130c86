/*
 * Maps a row of the district table onto typed fields. Writes emit deleted, Descricao, PC and USR
 * by position, and update appends ID as the last value. FillProperties and FillTypes list the same
 * four entries in the same order, so all three must change together. InitFromReader reads six
 * columns by index, including ID and UPD, which inserts never send.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using QuabeLor.Data;

using QuabeLor.Strings;

#endregion


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblDistrito : DBEntityBase< Sige3Database >
	{
		 /// Propriedade com referencia 	
		/// Utilize esta propriedade para armazenar a Chave Primária desta tabela. 
		private Int64 _ID = 0;
		public override Int64 ID
		{ 
			get
			{ return _ID;} 
			set { _ID = value;} 
		}

		/// <summary>
		/// An alias over the same _ID as ID.
		/// </summary>
		public Int64 DistritoID
		{ 
			get
			{ return _ID;} 
			set { _ID = value;} 
		}
		
		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{ 
			get
			{ return _deleted;} 
			set { _deleted = value;} 
		}
		
		
		// Propriedade com valor de texto 
		private String _Descricao = "";
		public virtual String Descricao
		{ 
			get
			{ return _Descricao;} 
			set { _Descricao = value;} 
		}

		
		private DateTime _UPD = new DateTime( 1800, 1, 1 );
		public virtual DateTime UPD
		{ 
			get
			{ return _UPD;} 
			set { _UPD = value;} 
		}
		
		/// <summary>
		/// Read from column 5, but writes send Database.GetUSR(). Likewise, PC is sent as
		/// Database.GetPC().
		/// </summary>
		private Int64 _USR = 0;
		public virtual Int64 USR
		{ 
			get
			{ return _USR;} 
			set { _USR = value;} 
		}
		
		private Int64 _PC = 0;
		public virtual Int64 PC
		{ 
			get
			{ return _PC;} 
			set { _PC = value;} 
		}
		

		// Constructor...
		public tblDistrito( Sige3Database Database )
		: base( Database ){}

		/// <summary>
		/// Four values whose order must match FillProperties and FillTypes. For example, index 1 is
		/// Descricao, which pairs with typeof(string).
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters )
		{
		    Parameters.Add( ( int ) deleted );
		    Parameters.Add( _Descricao );
		    Parameters.Add( Database.GetPC() );
		    Parameters.Add( Database.GetUSR() );
		}

		/// <summary>
		/// Appends ID as a fifth value after the four insert values.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters )
		{
		    Parameters.Add( ( int ) deleted );
		    Parameters.Add( _Descricao );
		    Parameters.Add( Database.GetPC() );
		    Parameters.Add( Database.GetUSR() );
		    Parameters.Add( ID );
		}


		/// <summary>
		/// Indexes 0 to 5 follow the SELECT comment. UPD is filled here and nowhere else in this
		/// class.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
		    //	SELECT deleted, Descricao, ID, PC, UPD, USR

		    _deleted = (Deleteds) dr.GetInt32(0);
		    _Descricao = dr.GetString(1);
		    _ID = dr.GetInt64(2);
		    _PC = dr.GetInt64(3);
		    _UPD = dr.GetDateTime(4);
		    _USR = dr.GetInt64(5);
		    return true;
		}

		protected override void FillProperties( List<string> propriedades )
		{
		    propriedades.Add( "deleted" );
		    propriedades.Add( "Descricao" );
		    propriedades.Add( "PC" );
		    propriedades.Add( "USR" );
		}

		protected override void FillTypes( List<Type> tipos )
		{
		    tipos.Add( typeof(int) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(long) );
		    tipos.Add( typeof(long) );
		}

	}
}
