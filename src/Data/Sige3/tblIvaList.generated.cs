/*
 * Generic list base for the rate rows. Its five selections call LoadFromSP, each with a stored
 * procedure name and an argument array that holds zero or one value.
 */
using System;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblIvaList<T> : DBEntityListBase<T, Sige3Database>
  where T : tblIva
  {
    #region REGION - SelectByrefEntidade
    public void SelectByrefEntidade(long refEntidade)
    {
      base.LoadFromSP("tblIva_SelectByrefEntidade", new object[]{refEntidade});
    }
    #endregion


    #region REGION - SelectByCodigo
    public void SelectByCodigo(string Codigo)
    {
      base.LoadFromSP("tblIva_clist_SelectByCodigo", new object[]{Codigo});
    }
    #endregion


    #region REGION - SelectRowAll1
    /// <summary>
    /// Passes an empty argument array, so the stored procedure is called with no parameters.
    /// </summary>
    public void SelectRowAll1()
    {
      base.LoadFromSP("tblIva_clist_SelectRowAll1", new object[0]);
    }
    #endregion


    #region REGION - SelectRowByTax
    /// <summary>
    /// The rate is passed as a double, so it must match the stored Taxa value in the same form for
    /// the lookup to find it.
    /// </summary>
    public void SelectRowByTax(double Tax)
    {
      base.LoadFromSP("tblIva_clist_SelectRowByTax", new object[]{Tax});
    }
    #endregion


    #region REGION - SelectRowByTipoLocal
    public void SelectRowByTipoLocal(string TipoLocal)
    {
      base.LoadFromSP("tblIva_clist_SelectRowByTipoLocal", new object[]{TipoLocal});
    }
    #endregion

  #region REGION - Constructor
    public tblIvaList(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
