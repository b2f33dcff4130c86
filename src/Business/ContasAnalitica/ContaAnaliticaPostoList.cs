/*
 * A typed list of ContaAnaliticaPosto link rows. CreateItem makes each item on the list's
 * database. GetAll loads every row through SelectAll on Sige3AppBase.Database.
 */
using QuabeLor.Data.Sige3;

using QuabeLor.Data;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ContasAnalitica
{
	public class ContaAnaliticaPostoList : tblContaAnaliticaPostoList< ContaAnaliticaPosto >
	{
		public ContaAnaliticaPostoList( Sige3Database Database ) : base( Database )
		{		
		}

		#region Propriedades

		protected override ContaAnaliticaPosto CreateItem( Sige3Database database )
		{
			return new ContaAnaliticaPosto( database );
		}

		public static ContaAnaliticaPostoList GetAll()
		{
			ContaAnaliticaPostoList lst = new ContaAnaliticaPostoList( Sige3AppBase.Database );
			lst.SelectAll();
			return lst;
		}
		#endregion Propriedades 
	}
}
