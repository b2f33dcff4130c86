/*
 * Typed list of tblUtilizadorVector entities. Each select method passes a stored procedure name,
 * and in two cases a long key, to the inherited LoadFromSP.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorVectorList<T> : DBEntityListBase<T, Sige3Database> 
	where T : tblUtilizadorVector
	{
		public tblUtilizadorVectorList(Sige3Database Database) : base(Database) { }
		public void SelectByrefUtilizador(long refUtilizador)
        {
            this.LoadFromSP("tblUtilizadorVector_SelectByrefUtilizador", refUtilizador);
        }
		public void SelectRowAll1()
        {
            LoadFromSP("tblUtilizadorVector_clist_SelectRowAll1");
        }
		public void SelectRowByUtilizador(long ID)
        {
            LoadFromSP("tblUtilizadorVector_clist_SelectRowByUtilizador", ID);
        }
	}
}
