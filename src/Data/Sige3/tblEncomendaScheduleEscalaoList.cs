using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEncomendaScheduleEscalaoList.
	///</summary>
	[Serializable]
	public abstract class tblEncomendaScheduleEscalaoList<T> : DBEntityListBase<T,Sige3Database> where T: tblEncomendaScheduleEscalao
	{
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEncomendaScheduleEscalaoList(Sige3Database Database):base(Database)
		{
		
		}
		
		/// <summary>
		/// The list loads through the stored procedure below, with ID as its sole positional
		/// argument.
		/// </summary>
		public void SelectRowByScheduleProduto(long ID)
		{
			LoadFromSP("tblEncomendaScheduleEscalao_clist_SelectRowByScheduleProduto",ID);
		}
		
	}
}
