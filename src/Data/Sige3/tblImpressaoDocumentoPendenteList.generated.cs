/*
 * Generic list base for the rows above, with three selections that each load through LoadFromSP
 * using positional arguments.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblImpressaoDocumentoPendenteList<T> : DBEntityListBase<T, Sige3Database>
  where T : tblImpressaoDocumentoPendente
  {
    #region REGION - SelectByreUtilizador
    public void SelectByreUtilizador(long reUtilizador)
    {
      base.LoadFromSP("tblImpressaoDocumentoPendente_SelectByreUtilizador", new object[]{reUtilizador});
    }
    #endregion


    #region REGION - SelectByrefImpressora
    public void SelectByrefImpressora(long refImpressora)
    {
      base.LoadFromSP("tblImpressaoDocumentoPendente_SelectByrefImpressora", new object[]{refImpressora});
    }
    #endregion


    #region REGION - SelectByImpressoraUtilizador
    /// <summary>
    /// Arguments are passed in the order UtID then Impressora, so swapping them at a call site
    /// would filter on the wrong IDs without any error.
    /// </summary>
    public void SelectByImpressoraUtilizador(long UtID, long Impressora)
    {
      base.LoadFromSP("tblImpressaoDocumentoPendente_clist_SelectByImpressoraUtilizador", new object[]{UtID, Impressora});
    }
    #endregion

  #region REGION - Constructor
    public tblImpressaoDocumentoPendenteList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
