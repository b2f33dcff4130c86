/*
 * Loads SaldosPorPlano rows with one parameterless stored-procedure call, passing an explicitly
 * empty argument array.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class SaldosPorPlanoList<T> : DBViewBase<T, Sige3Database> where T : SaldosPorPlano
    {
         public SaldosPorPlanoList(Sige3Database Database):base(Database){}
	  
		 public void SelectAll()
		 {
		 	LoadFromSP("SaldosPorPlano_clist_SelectAll",new object[]{});
		 }
    }
}
