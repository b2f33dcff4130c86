/*
 * A typed list of ContaAnaliticaProdutos link rows. CreateItem makes each item on the list's
 * database. GetAll fills a new list on Sige3AppBase.Database through SelectAll.
 */
using QuabeLor.Data.Sige3;

using QuabeLor.Data;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ContasAnalitica
{
	public class ContaAnaliticaProdutosList : tblContaAnaliticaProdutosList< ContaAnaliticaProdutos >
	{
		public ContaAnaliticaProdutosList( Sige3Database Database ) : base( Database )
		{		
		}

		#region Propriedades

		protected override ContaAnaliticaProdutos CreateItem( Sige3Database database )
		{
			return new ContaAnaliticaProdutos( database );
		}

		public static ContaAnaliticaProdutosList GetAll()
		{
			ContaAnaliticaProdutosList lst = new ContaAnaliticaProdutosList( Sige3AppBase.Database );
			lst.SelectAll();
			return lst;
		}
		#endregion Propriedades 
	}
}
