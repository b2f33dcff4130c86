/*
 * Abstract typed list of cash-closing count entities; SelectByFecho fills it through LoadFromSP
 * with the named procedure and a closing id as its only argument.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFechoCaixaNumerarioList<T> : DBEntityListBase<T, Sige3Database> where T : tblFechoCaixaNumerario
  {
    public tblFechoCaixaNumerarioList(Sige3Database Database)
      : base(Database)
    {
    }

		#region Generated
	public void SelectByFecho(long fechoID)
        {
            LoadFromSP("tblFechoCaixaNumerario_clist_SelectByFecho", fechoID);
        }

		#endregion
  }
}
