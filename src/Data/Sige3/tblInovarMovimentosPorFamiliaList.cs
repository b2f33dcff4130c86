/*
 * Typed view list loaded from a single stored procedure over a DateTime range.
 */
using System;

namespace QuabeLor.Data.Sige3{ 
	#region tblInovarMovimentosPorFamiliaList
	[Serializable]
	public abstract partial class tblInovarMovimentosPorFamiliaList<T>:DBViewBase<T,Sige3Database> where T:tblInovarMovimentosPorFamilia
	{
		#region tblInovarMovimentosPorFamiliaList
        public tblInovarMovimentosPorFamiliaList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
					/// <summary>
					/// The arguments go in positionally, Inicio first and then fim.
					/// </summary>
					public void Select (DateTime Inicio,DateTime fim){ LoadFromSP("tblInovarMovimentosPorFamilia_clist_Select",new object[] {Inicio,fim});}
	}
	#endregion
}
