/*
 * A typed list of ContaAnalitica rows. CreateItem builds each item on the list's own database.
 * GetAll makes a list on Sige3AppBase.Database and fills it with SelectAll before returning it.
 */
using QuabeLor.Data.Sige3;

using QuabeLor.Data;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ContasAnalitica
{
	public class ContaAnaliticaList : tblContaAnaliticaList< ContaAnalitica >
	{
		public ContaAnaliticaList( Sige3Database Database ) : base( Database )
		{		
		}

		#region Propriedades

		protected override ContaAnalitica CreateItem( Sige3Database database )
		{
			return new ContaAnalitica( database );
		}

		public static ContaAnaliticaList GetAll()
		{
			ContaAnaliticaList lst = new ContaAnaliticaList( Sige3AppBase.Database );
			lst.SelectAll();
			return lst;
		}
		#endregion Propriedades 
	}
}
