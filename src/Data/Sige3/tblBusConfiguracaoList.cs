/*
 * Abstract generic list of tblBusConfiguracao entities whose one selector passes a configuration
 * name string and the clist procedure name to LoadFromSP.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblBusConfiguracao objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusConfiguracaoList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblBusConfiguracao
    {
        public tblBusConfiguracaoList(Sige3Database Database)
            : base(Database)
		{
		}

		public void SelectRowByConfigName(string Nome)
		{
			LoadFromSP("tblBusConfiguracao_clist_SelectRowByConfigName", Nome);
		}

	}

}
