/*
 * Abstract typed list of per-account monthly closing rows; SelectByFecho fills it through
 * LoadFromSP with the named procedure and a single closing id.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFechoMesContaList<T> : DBEntityListBase<T, Sige3Database> where T : tblFechoMesConta
  {
    public tblFechoMesContaList(Sige3Database Database)
      : base(Database)
    {
    }

		#region Generated
	public void SelectByFecho(long refFecho)
        {
            LoadFromSP("tblFechoMesConta_clist_SelectByFecho", refFecho);
        }

		#endregion
  }
}
