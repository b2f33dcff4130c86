/*
 * Loads tblPlano rows through stored procedures named after each method. One method filters on
 * refEntidade, several take no argument, and the others pass a Codigo string, a Tipo int or a
 * Utilizador long. Each call hands its arguments to LoadFromSP in the order of the method's
 * parameters.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPlanoList< T > : DBEntityListBase< T, Sige3Database > where T: tblPlano
	{
		public tblPlanoList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectByrefEntidade( long refEntidade )
		{
			LoadFromSP( "tblPlano_SelectByrefEntidade", new object[] { refEntidade } );
		}



		public void SelectAllDinamicas( )
		{
			LoadFromSP( "tblPlano_clist_SelectAllDinamicas", new object[] {  } );
		}


		public void SelectNaoSubstituidos( )
		{
			LoadFromSP( "tblPlano_clist_SelectNaoSubstituidos", new object[] {  } );
		}


		public void SelectRowAll1( )
		{
			LoadFromSP( "tblPlano_clist_SelectRowAll1", new object[] {  } );
		}


		public void SelectRowAllOrderByCodigo( )
		{
			LoadFromSP( "tblPlano_clist_SelectRowAllOrderByCodigo", new object[] {  } );
		}


		public void SelectRowByCodigo( string Codigo )
		{
			LoadFromSP( "tblPlano_clist_SelectRowByCodigo", new object[] { Codigo } );
		}


		/// <summary>
		/// SelectRowByPrefix and SelectRowMaxByPrefix both take a parameter named Codigo and pass
		/// it unchanged, so the string is not trimmed or altered here.
		/// </summary>
		public void SelectRowByPrefix( string Codigo )
		{
			LoadFromSP( "tblPlano_clist_SelectRowByPrefix", new object[] { Codigo } );
		}


		public void SelectRowByTipo( int Tipo )
		{
			LoadFromSP( "tblPlano_clist_SelectRowByTipo", new object[] { Tipo } );
		}


		public void SelectRowByUtilizador( long Utilizador )
		{
			LoadFromSP( "tblPlano_clist_SelectRowByUtilizador", new object[] { Utilizador } );
		}


		public void SelectRowMaxByPrefix( string Codigo )
		{
			LoadFromSP( "tblPlano_clist_SelectRowMaxByPrefix", new object[] { Codigo } );
		}

		#endregion
	}
}
