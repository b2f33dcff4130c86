/*
 * Collection of rptRelatorioCliente rows. It is loaded by passing a single report ID to a clist
 * stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using QuabeLor.Data;

    [Serializable()]
    public abstract class rptRelatorioClienteList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptRelatorioCliente
    {
        public rptRelatorioClienteList(Sige3Database Database)
            : base(Database)
        {
        }
		
		public void SelectRowbyRelatorio(Int64 RelatorioID)
		{
			LoadFromSP("rptRelatorioCliente_clist_SelectRowbyRelatorio", new Object[] { RelatorioID });
		}
    }
}
