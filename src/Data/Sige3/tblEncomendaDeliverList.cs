/*
 * Looks up tblEncomendaDeliver rows by one of three references: documento linha, encomenda order
 * or utilizador. Each reference has its own clist stored procedure.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblEncomendaDeliverList<T> : DBEntityListBase<T, Sige3Database> where T : tblEncomendaDeliver
  {
    public tblEncomendaDeliverList(Sige3Database Database)
      : base(Database)
    { }

    public void SelectRowByDocumentoLinha(Int64 ID)
    {
      // Every method here wraps its single Int64 id in a one-element array before calling
      // LoadFromSP.
      this.LoadFromSP("tblEncomendaDeliver_clist_SelectRowByDocumentoLinha", new object[] { ID });
    }

    public void SelectRowByEncomendaOrder(Int64 ID)
    {
      this.LoadFromSP("tblEncomendaDeliver_clist_SelectRowByEncomendaOrder", new object[] { ID });
    }

    public void SelectRowByUtilizador(Int64 ID)
    {
      this.LoadFromSP("tblEncomendaDeliver_clist_SelectRowByUtilizador", new object[] { ID });
    }
  }
}
