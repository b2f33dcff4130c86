/*
 * Abstract typed list of parishes; SelectRowAll1 fills it through LoadFromSP with a named
 * procedure and no arguments.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFreguesiaList<T> : DBEntityListBase<T, Sige3Database> where T : tblFreguesia
  {
    public tblFreguesiaList(Sige3Database Database)
      : base(Database)
    {
    }

		#region Generated
	public void SelectRowAll1()
        {
            LoadFromSP("tblFreguesia_clist_SelectRowAll1");
        }

		#endregion
		
	}
  

}
