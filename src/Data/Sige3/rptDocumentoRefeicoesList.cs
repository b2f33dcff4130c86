namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    
    using QuabeLor; // for Deleteds enum
    
	
	/// <summary>
	/// Base class for a list of Sige3.rptDocumentoRefeicoes.
	/// </summary>
	[Serializable]
    public abstract class rptDocumentoRefeicoesList<T> : DBViewBase<T, Sige3Database>
        where T : rptDocumentoRefeicoes
	{
		public rptDocumentoRefeicoesList(Sige3Database Database) : base(Database){}

        /// <summary>
        /// The two dates are passed by position as start then end, and the order must match the
        /// stored procedure's parameters.
        /// </summary>
        public void SelectRowBySubcidio(DateTime datai, DateTime Dataf)
		{
			LoadFromSP("rptDocumentoRefeicoes_clist_SelectRowBySubcidio", new object[]{datai, Dataf});
		}

	}
}
