namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    
    using QuabeLor; // for Deleteds enum
    
		
	/// <summary>
	/// Base class for a list of Sige3.rptDocumentoMapaMovimentos.
	/// </summary>
	[Serializable]
    public abstract class rptDocumentoMapaMovimentosList<T> : DBViewBase<T, Sige3Database>
        where T : rptDocumentoMapaMovimentos
	{
		public rptDocumentoMapaMovimentosList(Sige3Database Database) : base(Database){}

        /// <summary>
        /// The two dates are passed by position as start then end, so swapping Datai and Dataf
        /// changes the range the procedure receives.
        /// </summary>
        public void SelectRowMapa(DateTime Datai, DateTime Dataf)
		{
			LoadFromSP("rptDocumentoMapaMovimentos_clist_SelectRowMapa", new object[]{Datai, Dataf});
		}

	}
}
