/*
 * Loads tblPlanoCC rows by calling a named stored procedure through LoadFromSP for each method,
 * passing the method's arguments as an object array in parameter order. Methods filter by one of
 * the ref columns, by a date or pair of dates, or by an ID combined with a Tipo, a day count or a
 * period. Some take no argument at all.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPlanoCCList< T > : DBEntityListBase< T, Sige3Database > where T: tblPlanoCC
	{
		public tblPlanoCCList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectByrefPlano( long refPlano )
		{
			LoadFromSP( "tblPlanoCC_SelectByrefPlano", new object[] { refPlano } );
		}


		public void SelectByrefDocumento( long refDocumento )
		{
			LoadFromSP( "tblPlanoCC_SelectByrefDocumento", new object[] { refDocumento } );
		}


		public void SelectByrefFechoCaixa( long refFechoCaixa )
		{
			LoadFromSP( "tblPlanoCC_SelectByrefFechoCaixa", new object[] { refFechoCaixa } );
		}


		public void SelectByrefNavisionExport( long refNavisionExport )
		{
			LoadFromSP( "tblPlanoCC_SelectByrefNavisionExport", new object[] { refNavisionExport } );
		}


		public void SelectByUtilizadorTipoConta( long UtilizadorID, int TipoConta )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectByUtilizadorTipoConta", new object[] { UtilizadorID, TipoConta } );
		}


		public void SelectRowAll1( )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowAll1", new object[] {  } );
		}


		public void SelectRowAllCrescente( )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowAllCrescente", new object[] {  } );
		}


		public void SelectRowAllIniciais( )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowAllIniciais", new object[] {  } );
		}


		/// <summary>
		/// Sends four arguments as ContaID, PlanoID, DataI, DataF. The DateTimes are passed as
		/// given, without the GetValidDateTime step that tblPlanoCC applies to its own Data on
		/// save.
		/// </summary>
		public void SelectRowByContaPlanoPeriodo( long ContaID, long PlanoID, DateTime DataI, DateTime DataF )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByContaPlanoPeriodo", new object[] { ContaID, PlanoID, DataI, DataF } );
		}


		/// <summary>
		/// SelectRowByDocumento, SelectRowByFechoCaixa, SelectRowByNavisionExport and
		/// SelectRowByPlano each take a long named ID. They differ from the SelectByref methods
		/// above only in the procedure they call.
		/// </summary>
		public void SelectRowByDocumento( long ID )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByDocumento", new object[] { ID } );
		}


		public void SelectRowByFechoCaixa( long ID )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByFechoCaixa", new object[] { ID } );
		}


		public void SelectRowByNavisionExport( long ID )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByNavisionExport", new object[] { ID } );
		}


		public void SelectRowByNavisionExportNullData( DateTime Data )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByNavisionExportNullData", new object[] { Data } );
		}


		public void SelectRowByPeriodo( DateTime Inicio, DateTime Fim )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByPeriodo", new object[] { Inicio, Fim } );
		}


		public void SelectRowByPlano( long ID )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByPlano", new object[] { ID } );
		}


		public void SelectRowByPlanoContaTipo( long ID, int Tipo )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByPlanoContaTipo", new object[] { ID, Tipo } );
		}


		/// <summary>
		/// dias is an int passed unchanged after the ID; this method does no date arithmetic
		/// itself.
		/// </summary>
		public void SelectRowByPlanoDias( long ID, int dias )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByPlanoDias", new object[] { ID, dias } );
		}


		public void SelectRowByPlanoPeriodo( long ID, DateTime DataI, DateTime DataF )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowByPlanoPeriodo", new object[] { ID, DataI, DataF } );
		}


		public void SelectRowBySemFechoCaixaData( long ID, DateTime Data )
		{
			LoadFromSP( "tblPlanoCC_clist_SelectRowBySemFechoCaixaData", new object[] { ID, Data } );
		}

		#endregion
	}
}
