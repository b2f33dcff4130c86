/*
 * Abstract list of tblContaAnaliticaProdutos links with a loader filtered by analytic account.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblContaAnaliticaProdutosList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblContaAnaliticaProdutos
{
             public tblContaAnaliticaProdutosList( Sige3Database Database ) : base(Database) {}

	/// <summary>
	/// refContaAnalitica is the single argument passed to the procedure.
	/// </summary>
	public  void SelectByrefContaAnalitica(Int64 refContaAnalitica)
	{
       base.LoadFromSP( "tblContaAnaliticaProdutos_SelectByrefContaAnalitica", refContaAnalitica );
	}
}
}
