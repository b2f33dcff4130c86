using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEncomendaScheduleList.
	///</summary>
	[Serializable]
	public abstract class tblEncomendaScheduleList<T> : DBEntityListBase<T,Sige3Database> where T: tblEncomendaSchedule
	{
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEncomendaScheduleList(Sige3Database Database):base(Database)
		{
		
		}
		
	}
}
