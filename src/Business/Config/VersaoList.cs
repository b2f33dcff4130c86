/*
 * Get returns a non-null version, inserting a default row first when the table is empty.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Forms;
using QuabeLor.Data;
using QuabeLor.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;
using QuabeLor;
using QuabeLor.Business.Config;

namespace QuabeLor.Business.Config
{
	public class VersaoList : QuabeLor.Data.Sige3.corVersaoList<Versao>
	{
		public VersaoList(Sige3Database db)
		:base(db)
		{
		}
	
		protected override Versao CreateItem(Sige3Database database)
		{
			return new Versao(database);
		}
		
		public static Versao Get(QuabeLor.Data.Sige3.Sige3Database database)
		{

			Versao result;
			VersaoList temp = new VersaoList(database);
			temp.SelectAll();
			if (temp.Count == 0)
			{
				result = new Versao(database);
				result.Insert();

			}
			else
			{
				// The last row of SelectAll is taken as current, so the result depends on the
				// order SelectAll returns.
				result = temp[temp.Count - 1];
			}
			
			return result;
		}
	}
}
