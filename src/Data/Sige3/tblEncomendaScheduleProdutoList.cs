using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEncomendaScheduleProdutoList.
	///</summary>
	[Serializable]
	public abstract class tblEncomendaScheduleProdutoList<T> : DBEntityListBase<T,Sige3Database> where T: tblEncomendaScheduleProduto
	{
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEncomendaScheduleProdutoList(Sige3Database Database):base(Database)
		{
		
		}
		///<summary>
		///Carrega os produtos de determinada encomenda
		///</summary>
		///<param name="EncomendaID">Identificador da encomenda.</param>
		public void SelectRowByEncomenda(long EncomendaID)
		{
			// EncomendaID is forwarded as the procedure's single argument.
			LoadFromSP("tblEncomendaScheduleProduto_clist_SelectRowByEncomenda",EncomendaID);
		}
		/// <summary>
		/// This loader filters by the UtilizadorID passed as the procedure's only argument, not by
		/// a schedule or product key.
		/// </summary>
		public void SelectRowByForSale(long UtilizadorID)
		{
			LoadFromSP("tblEncomendaScheduleProduto_clist_SelectRowByForSale",UtilizadorID);
		}
		
	}
}
