namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    
    using QuabeLor; // for Deleteds enum

    /// <summary>
	/// Base class for a list of Sige3.rptDocumentoCarregamento.
	/// </summary>
	[Serializable]
    public abstract class rptDocumentoCarregamentoList<T> : DBViewBase<T, Sige3Database>
        where T : rptDocumentoCarregamento
	{
		public rptDocumentoCarregamentoList(Sige3Database Database) : base(Database){}

        /// <summary>
        /// Arguments reach the stored procedure by position as start date, end date, then Tipo, so
        /// swapping datai and Dataf changes the range it receives.
        /// </summary>
        public void Select(DateTime datai, DateTime Dataf, int Tipo)
		{
			LoadFromSP("rptDocumentoCarregamento_clist_Select", new object[]{datai, Dataf, Tipo});
		}

	}
}
