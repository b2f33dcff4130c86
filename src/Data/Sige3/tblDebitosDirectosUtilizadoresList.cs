#region Using Directives


using System;
using System.Data.Common;

using QuabeLor.Data;

#endregion
namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Loads sets of direct-debit rows. Each method passes its argument as the only positional
	/// parameter of the named procedure.
	/// </summary>
	[Serializable]
	public abstract class tblDebitosDirectosUtilizadoresList< T >
		: DBEntityListBase< T, Sige3Database > where T : tblDebitosDirectosUtilizadores
	{
		// Constructor...
		public tblDebitosDirectosUtilizadoresList( Sige3Database Database )
		: base( Database ){}

		/// Load SELECT - tblDebitosDirectosUtilizadores_clist_SelectRowByCliente
		/// Summary SELECT - Esta rotina é usada para selecionar um debito num dado cliente
		public void SelectRowByCliente( Int64 id )
		{
		    // Filters by client id.
		    LoadFromSP( "tblDebitosDirectosUtilizadores_clist_SelectRowByCliente", id );
		}

		/// Load SELECT - tblDebitosDirectosUtilizadores_clist_SelectRowByProcessamentoTipo
		public void SelectRowByProcessamentoTipo( int tipo )
		{
		    // Filters by processing type, sent as an int.
		    LoadFromSP( "tblDebitosDirectosUtilizadores_clist_SelectRowByProcessamentoTipo" , tipo );
		}
	}
}
