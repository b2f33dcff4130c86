/*
 * Maps a row of the subject table onto typed fields for reading and writing. The insert and update
 * parameter lists, FillProperties and FillTypes all share one positional order, so each must
 * change together with the others. InitFromReader reads by column index in a separate order, taken
 * from the SELECT it expects. The ID and DisciplinaID properties share the same field, and PC and
 * USR are read but replaced by Database values on every write.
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
	public abstract class tblDisciplina : DBEntityBase< Sige3Database >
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
		/// Reads and writes the same _ID as ID, so setting either one changes both.
		/// </summary>
		public Int64 DisciplinaID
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
		private String _Nome = "";
		public virtual String Nome
		{ 
			get
			{ return _Nome;} 
			set { _Nome = value;} 
		}
		
		// Propriedade com valor de texto 
		private String _Sigla = "";
		public virtual String Sigla
		{ 
			get
			{ return _Sigla;} 
			set { _Sigla = value;} 
		}

		
		/// <summary>
		/// Colours are held as plain ints and read with GetInt32. This class does no conversion on
		/// them.
		/// </summary>
		private int _CorBack = 0;
		public virtual int CorBack
		{ 
			get
			{ return _CorBack;} 
			set { _CorBack = value;} 
		}
		
		private int _CorText = 0;
		public virtual int CorText
		{ 
			get
			{ return _CorText;} 
			set { _CorText = value;} 
		}


		// Propriedade com valor de texto 
		private String _ExternalID = "";
		public virtual String ExternalID
		{ 
			get
			{ return _ExternalID;} 
			set { _ExternalID = value;} 
		}
		
		// Propriedade com valor de texto 
		private String _E360ID = "";
		public virtual String E360ID
		{ 
			get
			{ return _E360ID;} 
			set { _E360ID = value;} 
		}


		/// <summary>
		/// Only InitFromReader sets UPD. No parameter list sends it.
		/// </summary>
		private DateTime _UPD = new DateTime( 1800, 1, 1 );
		public virtual DateTime UPD
		{ 
			get
			{ return _UPD;} 
			set { _UPD = value;} 
		}
		
		/// <summary>
		/// Writes use Database.GetUSR() and Database.GetPC() instead of this field and _PC.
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
		public tblDisciplina( Sige3Database Database )
		: base( Database ){}

		/// <summary>
		/// Nine values, in the same order as FillProperties. For example, the third entry is the
		/// int cast of deleted, matching "deleted" at index 2.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters )
		{
		    Parameters.Add( _CorBack );
		    Parameters.Add( _CorText );
		    Parameters.Add( ( int ) deleted );
		    Parameters.Add( _E360ID );
		    Parameters.Add( _ExternalID );
		    Parameters.Add( _Nome );
		    Parameters.Add( Database.GetPC() );
		    Parameters.Add( _Sigla );
		    Parameters.Add( Database.GetUSR() );
		}

		/// <summary>
		/// Same nine values, plus ID appended as the tenth.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters )
		{
		    Parameters.Add( _CorBack );
		    Parameters.Add( _CorText );
		    Parameters.Add( ( int ) deleted );
		    Parameters.Add( _E360ID );
		    Parameters.Add( _ExternalID );
		    Parameters.Add( _Nome );
		    Parameters.Add( Database.GetPC() );
		    Parameters.Add( _Sigla );
		    Parameters.Add( Database.GetUSR() );
		    Parameters.Add( ID );
		}


		/// <summary>
		/// The read order differs from the write order. ID sits at index 3, before E360ID at 4, so
		/// the indexes follow the SELECT comment and not the parameter lists.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
		    //	SELECT CorBack, CorText, deleted, ID, E360ID, ExternalID, Nome, PC, Sigla, UPD, USR

		    _CorBack = dr.GetInt32(0);
		    _CorText = dr.GetInt32(1);
		    _deleted = (Deleteds) dr.GetInt32(2);
		    _ID = dr.GetInt64(3);
		    _E360ID = dr.GetString(4);
		    _ExternalID = dr.GetString(5);
		    _Nome = dr.GetString(6);
		    _PC = dr.GetInt64(7);
		    _Sigla = dr.GetString(8);
		    _UPD = dr.GetDateTime(9);
		    _USR = dr.GetInt64(10);
		    return true;
		}

		protected override void FillProperties( List<string> propriedades )
		{
		    propriedades.Add( "CorBack" );
		    propriedades.Add( "CorText" );
		    propriedades.Add( "deleted" );
		    propriedades.Add( "E360ID" );
		    propriedades.Add( "ExternalID" );
		    propriedades.Add( "Nome" );
		    propriedades.Add( "PC" );
		    propriedades.Add( "Sigla" );
		    propriedades.Add( "USR" );
		}

		/// <summary>
		/// The entries pair with FillProperties by index: the first three are int (CorBack,
		/// CorText, deleted), and the two longs are PC and USR.
		/// </summary>
		protected override void FillTypes( List<Type> tipos )
		{
		    tipos.Add( typeof(int) );
		    tipos.Add( typeof(int) );
		    tipos.Add( typeof(int) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(long) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(long) );
		}

	}
}
