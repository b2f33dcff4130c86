using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEntradaAutomaticaProdutosList.
	///</summary>
	[Serializable]
	public abstract class tblEntradaAutomaticaProdutosList<T> : DBEntityListBase<T,Sige3Database> where T: tblEntradaAutomaticaProdutos
	{
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEntradaAutomaticaProdutosList(Sige3Database Database):base(Database)
		{
		
		}
		
		/// <summary>
		/// The lines load through this procedure, with entrada as its only argument.
		/// </summary>
		public void SelectRowByEntrada(long entrada)
		{
			LoadFromSP("tblEntradaAutomaticaProdutos_clist_SelectRowByEntrada",entrada);
		}
		
	}
}
