using System;using System.Collections.Generic;using System.Text;using System.Data;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEntradaAutomaticaList.
	///</summary>
	[Serializable]
	public abstract class tblEntradaAutomaticaList<T> : DBEntityListBase<T,Sige3Database> where T: tblEntradaAutomatica
	{
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEntradaAutomaticaList(Sige3Database Database):base(Database)
		{
		
		}
		
		/// <summary>
		/// The int dia is forwarded unchanged as the procedure's only argument, and no translation
		/// to the weekday flags happens here.
		/// </summary>
		public void SelectRowByDia(int dia)
		{
			LoadFromSP("tblEntradaAutomatica_clist_SelectRowByDia",dia);
		}
		
	}
}
