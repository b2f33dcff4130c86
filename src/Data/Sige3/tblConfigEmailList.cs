/*
 * Abstract list of tblConfigEmail entities with a loader filtered by a Tipo value.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblConfigEmailList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblConfigEmail
{
             public tblConfigEmailList( Sige3Database Database ) : base(Database) {}

	/// <summary>
	/// Tipo is the only argument the named procedure receives.
	/// </summary>
	public  void SelectRowByTipo(Int32 Tipo)
	{
       base.LoadFromSP( "tblConfigEmail_clist_SelectRowByTipo", Tipo );
	}
}
}
