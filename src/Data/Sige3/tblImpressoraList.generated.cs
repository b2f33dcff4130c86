/*
 * Generic list base for the rows above. Its single query passes a name string to LoadFromSP as the
 * only argument.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblImpressoraList<T> : DBEntityListBase<T, Sige3Database>
  where T : tblImpressora
  {
    #region REGION - SelectByName
    public void SelectByName(string Nome)
    {
      base.LoadFromSP("tblImpressora_clist_SelectByName", new object[]{Nome});
    }
    #endregion

  #region REGION - Constructor
    public tblImpressoraList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
