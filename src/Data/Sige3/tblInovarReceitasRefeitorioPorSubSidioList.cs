/*
 * Typed view list that loads its rows from one stored procedure taking two DateTime bounds.
 */
using System;

namespace QuabeLor.Data.Sige3{ 
	#region tblInovarReceitasRefeitorioPorSubSidioList
	[Serializable]
	public abstract partial class tblInovarReceitasRefeitorioPorSubSidioList<T>:DBViewBase<T,Sige3Database> where T:tblInovarReceitasRefeitorioPorSubSidio
	{
		#region tblInovarReceitasRefeitorioPorSubSidioList
        public tblInovarReceitasRefeitorioPorSubSidioList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
					/// <summary>
					/// The array order, Inicio and then fim, is the order the procedure receives
					/// them.
					/// </summary>
					public void Select (DateTime Inicio,DateTime fim){ LoadFromSP("tblInovarReceitasRefeitorioPorSubSidio_clist_Select",new object[] {Inicio,fim});}
	}
	#endregion
}
