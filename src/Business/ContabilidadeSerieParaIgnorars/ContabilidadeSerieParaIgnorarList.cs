/*
 * List of ContabilidadeSerieParaIgnorar entities. CreateItem makes the base list build each row as
 * the business type, and GetAll loads every row from the shared application database.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.ContabilidadeSerieParaIgnorars
{
    public class ContabilidadeSerieParaIgnorarList : tblContabilidadeSerieParaIgnorarList<ContabilidadeSerieParaIgnorar>
	{	
		public ContabilidadeSerieParaIgnorarList(Sige3Database db) : base(db){}
		protected override ContabilidadeSerieParaIgnorar CreateItem(Sige3Database database) 
		{ 
			return new ContabilidadeSerieParaIgnorar(database);
		}
		public static ContabilidadeSerieParaIgnorarList GetAll()
		{
			ContabilidadeSerieParaIgnorarList p = new ContabilidadeSerieParaIgnorarList(Sige3.Business.Sige3AppBase.Database);
			p.SelectAll();
			return p;
		}


	}
}
