/*
 * Loads tblDocumentoPorPagar rows by terceiro id through two stored procedures, on a DBViewBase
 * rather than an entity list base.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblDocumentoPorPagarList<T> : DBViewBase<T, Sige3Database> where T : tblDocumentoPorPagar
  {
    public tblDocumentoPorPagarList(Sige3Database Database)
      : base(Database)
    { }

    public void SelectByTerceiro(Int64 TerceiroID)
    {
      this.LoadFromSP("tblDocumentoPorPagar_clist_SelectByTerceiro", new object[] {
		  TerceiroID});
    }

    public void SelectByTerceiroTotal(Int64 TerceiroID, Int32 tolerancia)
    {
      // The arguments go in the order TerceiroID, then tolerancia.
      this.LoadFromSP("tblDocumentoPorPagar_clist_SelectByTerceiroTotal", new object[] { TerceiroID,tolerancia});
    }

  }
}
