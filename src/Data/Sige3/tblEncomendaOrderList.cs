using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEncomendaOrderList.
	///</summary>
	[Serializable]
	public abstract class tblEncomendaOrderList<T> : DBEntityListBase<T,Sige3Database> where T: tblEncomendaOrder
	{
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEncomendaOrderList(Sige3Database Database):base(Database)
		{
		
		}
		///<summary>
		///Carrega os registos em relao ao utilizador
		///</summary>
		///<param name="UtilizadorID">Identificador do utilizador</param>
		public void SelectRowByUtilizador(long UtilizadorID)
		{
			// The rows come from the stored procedure named here, with UtilizadorID as its only
			// argument. The name must match the database procedure exactly.
			LoadFromSP("tblEncomendaOrder_clist_SelectRowByUtilizador",UtilizadorID);
		}
		///<summary>
		///Carrega os registos em relao ao utilizador para entrega
		///</summary>
		///<param name="UtilizadorID">Identificador do utilizador</param>
		///<param name="Cancel">Indica se  para cancelar</param>
		public void SelectRowByUtilizadorForDeliver(long UtilizadorID, bool Cancel)
		{
			// Arguments reach the procedure by position: UtilizadorID first, then Cancel.
			LoadFromSP("tblEncomendaOrder_clist_SelectRowByUtilizadorForDeliver",UtilizadorID, Cancel);
		}
		
	}
}
