/*
 * Holds a single Ano string read from a query result. It derives from DBEBase and supplies no
 * insert or update parameters, so it only reads.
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
	public abstract class tblDistinctAno 
	   : DBEBase< Sige3Database >
	{
		 
		 /// Propriedades 
		
		private String _Ano = "";
		public virtual String Ano
		{ 
			get
			{ return _Ano;} 
			set { _Ano = value;} 
		}

		
		// Constructor...
		public tblDistinctAno( Sige3Database Database )
		: base( Database ){}

		/// <summary>
		/// Takes column 0 as the only column and returns true with no check.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
		    //	SELECT Ano

		    _Ano = dr.GetString(0);
		    return true;
		}

		protected override void FillProperties( List<string> propriedades )
		{
		    propriedades.Add( "Ano" );
		}

		protected override void FillTypes( List<Type> tipos )
		{
		    tipos.Add( typeof(string) );
		}

	}
}
