/*
 * Generic list base for the product and printer rows above. Its three selections each load rows
 * through LoadFromSP with a single ID argument.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblImpressoraProdutoList<T> : DBEntityListBase<T, Sige3Database>
  where T : tblImpressoraProduto
  {
    #region REGION - SelectByrefImpressora
    public void SelectByrefImpressora(long refImpressora)
    {
      base.LoadFromSP("tblImpressoraProduto_SelectByrefImpressora", new object[]{refImpressora});
    }
    #endregion


    #region REGION - SelectByrefProduto
    public void SelectByrefProduto(long refProduto)
    {
      base.LoadFromSP("tblImpressoraProduto_SelectByrefProduto", new object[]{refProduto});
    }
    #endregion


    #region REGION - SelectByImpressora
    /// <summary>
    /// Differs from SelectByrefImpressora only in the stored procedure it names; both take one
    /// printer ID.
    /// </summary>
    public void SelectByImpressora(long IDImpressora)
    {
      base.LoadFromSP("tblImpressoraProduto_clist_SelectByImpressora", new object[]{IDImpressora});
    }
    #endregion

  #region REGION - Constructor
    public tblImpressoraProdutoList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
