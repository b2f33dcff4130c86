/*
 * Generic list base for the link rows above. Each select method loads its rows by calling
 * LoadFromSP with a stored procedure name and a one-element argument array.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblImpressaoDocumentoImpressoraList<T> : DBEntityListBase<T, Sige3Database>
  where T : tblImpressaoDocumentoImpressora
  {
    #region REGION - SelectByrefImpressaoDocumento
    /// <summary>
    /// Selects by the document-side reference ID. The ID is passed as the only positional argument.
    /// </summary>
    public void SelectByrefImpressaoDocumento(long refImpressaoDocumento)
    {
      base.LoadFromSP("tblImpressaoDocumentoImpressora_SelectByrefImpressaoDocumento", new object[]{refImpressaoDocumento});
    }
    #endregion


    #region REGION - SelectByrefImpressora
    public void SelectByrefImpressora(long refImpressora)
    {
      base.LoadFromSP("tblImpressaoDocumentoImpressora_SelectByrefImpressora", new object[]{refImpressora});
    }
    #endregion

  #region REGION - Constructor
    public tblImpressaoDocumentoImpressoraList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
