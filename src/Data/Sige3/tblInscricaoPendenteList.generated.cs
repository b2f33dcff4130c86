/*
 * Generic view list for the read-only rows above. It derives from DBViewBase and loads by activity
 * ID with a single LoadFromSP call.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblInscricaoPendenteList<T> : DBViewBase<T, Sige3Database>
  where T : tblInscricaoPendente
  {
    #region REGION - SelectByActividade
    public void SelectByActividade(long ActividadeID)
    {
      base.LoadFromSP("tblInscricaoPendente_clist_SelectByActividade", new object[]{ActividadeID});
    }
    #endregion

  #region REGION - Constructor
    public tblInscricaoPendenteList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
