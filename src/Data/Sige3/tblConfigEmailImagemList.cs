/*
 * Abstract list of tblConfigEmailImagem entities with one loader keyed by an e-mail configuration.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblConfigEmailImagemList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblConfigEmailImagem
{
             public tblConfigEmailImagemList( Sige3Database Database ) : base(Database) {}

	/// <summary>
	/// emailID is the only argument passed to the procedure.
	/// </summary>
	public  void SelectRowByConfigEmail(Int64 emailID)
	{
       base.LoadFromSP( "tblConfigEmailImagem_clist_SelectRowByConfigEmail", emailID );
	}
}
}
