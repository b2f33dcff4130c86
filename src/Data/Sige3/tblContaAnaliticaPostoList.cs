/*
 * Abstract list of tblContaAnaliticaPosto links with a loader filtered by analytic account.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblContaAnaliticaPostoList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblContaAnaliticaPosto
{
             public tblContaAnaliticaPostoList( Sige3Database Database ) : base(Database) {}

	/// <summary>
	/// refContaAnalitica is the only argument handed to the procedure.
	/// </summary>
	public  void SelectByrefContaAnalitica(Int64 refContaAnalitica)
	{
       base.LoadFromSP( "tblContaAnaliticaPosto_SelectByrefContaAnalitica", refContaAnalitica );
	}
}
}
