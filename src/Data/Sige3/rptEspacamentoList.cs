namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data.SqlClient;
	
	using QuabeLor; // for Deleteds enum
		
	/// <summary>
    /// Base class for a list of Sige3.rptEspacamento.
	/// </summary>
	[Serializable]
	public abstract class rptEspacamentoList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptEspacamento
	{
		public rptEspacamentoList(Sige3Database Database) : base(Database){}

		/// <summary>
		/// The empty argument array calls the stored procedure with no parameters, so no filter is
		/// applied from this side.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("rptEspacamento_clist_SelectRowAll1", new object[0]);
		}
	}
}
