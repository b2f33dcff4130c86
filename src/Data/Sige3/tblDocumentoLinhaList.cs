/*
 * Declares the list base for tblDocumentoLinha rows plus ten loaders; each one hands a stored
 * procedure name and its arguments, in order, to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblDocumentoLinha rows.
	/// </summary>
	[Serializable]
	public abstract class tblDocumentoLinhaList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoLinha
	{
		public tblDocumentoLinhaList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Both ids are long, so swapping processamentoUtilizadorID and processamentoDocumentoID
		/// compiles but sends them to the wrong procedure parameters.
		/// </summary>
		public void SelectByProcessamentoUtilizador(long processamentoUtilizadorID, long processamentoDocumentoID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectByProcessamentoUtilizador", processamentoUtilizadorID, processamentoDocumentoID);
		}

		/// <summary>
		/// The single ID is the only argument; the other one-id loaders below follow the same
		/// pattern with their own procedure names.
		/// </summary>
		public void SelectRowByDocumento(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByDocumento", ID);
		}

		public void SelectRowByDocumentoExtornado(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByDocumentoExtornado", ID);
		}

		/// <summary>
		/// Four arguments are sent in this exact order, with utilizadorClasseID after the two
		/// dates.
		/// </summary>
		public void SelectRowByFamiliaDatas(long familiaID, DateTime dataInicio, DateTime dataFim, long utilizadorClasseID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByFamiliaDatas", familiaID, dataInicio, dataFim, utilizadorClasseID);
		}

		public void SelectRowByLinhasEstornadas(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByLinhasEstornadas", ID);
		}

		public void SelectRowByProduto(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByProduto", ID);
		}

		/// <summary>
		/// The product id precedes the two dates, matching the argument order the procedure
		/// receives.
		/// </summary>
		public void SelectRowByProdutoEnterDatas(long ID, DateTime dataInicio, DateTime dataFim)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByProdutoEnterDatas", ID, dataInicio, dataFim);
		}

		public void SelectRowByRegraUtilizador(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByRegraUtilizador", ID);
		}

		public void SelectRowByUtilizador(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByUtilizador", ID);
		}

		public void SelectRowByUtilizadorEncomenda(long ID)
		{
			LoadFromSP("tblDocumentoLinha_clist_SelectRowByUtilizadorEncomenda", ID);
		}
	}
}
