/*
 * Loads rows from a stored procedure for a date range and a type value.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    
    using QuabeLor; // for Deleteds enum
    
	
	/// <summary>
	/// Base class for a list of Sige3.rptDocumentoCarregamentoOperador.
	/// </summary>
	[Serializable]
    public abstract class rptDocumentoCarregamentoOperadorList<T> : DBViewBase<T, Sige3Database>
        where T : rptDocumentoCarregamentoOperador
	{
		public rptDocumentoCarregamentoOperadorList(Sige3Database Database) : base(Database){}

        /// <summary>
        /// The three arguments are passed by position in the order datai, Dataf, Tipo, so they must
        /// match the procedure's parameter order.
        /// </summary>
        public void Select(DateTime datai, DateTime Dataf, int Tipo)
		{
			LoadFromSP("rptDocumentoCarregamentoOperador_clist_Select", new object[]{datai, Dataf, Tipo});
		}

	}
}
