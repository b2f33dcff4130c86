/*
 * Collection of rptGrupoRelatorio rows. Both selectors call a parameterless stored procedure and
 * pass an empty argument array.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using QuabeLor.Data;
   

    [Serializable()]
    public abstract class rptGrupoRelatorioList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptGrupoRelatorio
    {
        public rptGrupoRelatorioList(Sige3Database Database)
            : base(Database)
        {
        }
		
		public void SelectRowAll1()
		{
			LoadFromSP("rptGrupoRelatorio_clist_SelectRowAll1", new Object[] {});
		}

		public void SelectRowByVisiveis()
		{
			LoadFromSP("rptGrupoRelatorio_clist_SelectRowByVisiveis", new Object[] {});
		}
    }
}
