/*
 * Generic list base for the document rows. It offers one selection, which passes a printer ID as
 * the single argument to LoadFromSP.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblImpressaoDocumentoList<T> : DBEntityListBase<T, Sige3Database>
  where T : tblImpressaoDocumento
  {
    #region REGION - SelectByImpressora
    public void SelectByImpressora(long ImpressoraID)
    {
      base.LoadFromSP("tblImpressaoDocumento_clist_SelectByImpressora", new object[]{ImpressoraID});
    }
    #endregion

  #region REGION - Constructor
    public tblImpressaoDocumentoList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
