/*
 * Typed view list that fills itself from one stored procedure, which takes a start DateTime and an
 * end DateTime.
 */
using System;

namespace QuabeLor.Data.Sige3{ 
	#region tblInovarCarregamentosPorFuncionarioList
	[Serializable]
	public abstract partial class tblInovarCarregamentosPorFuncionarioList<T>:DBViewBase<T,Sige3Database> where T:tblInovarCarregamentosPorFuncionario
	{
		#region tblInovarCarregamentosPorFuncionarioList
        public tblInovarCarregamentosPorFuncionarioList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
					/// <summary>
					/// Inicio is passed first and fim second, in the procedure's parameter order.
					/// </summary>
					public void Select (DateTime Inicio,DateTime fim){ LoadFromSP("tblInovarCarregamentosPorFuncionario_clist_Select",new object[] {Inicio,fim});}
	}
	#endregion
}
