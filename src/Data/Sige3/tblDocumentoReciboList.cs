/*
 * Offers the tblDocumentoRecibo lookups, each passing one stored procedure name to LoadFromSP,
 * plus one id where a filter is needed.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblDocumentoReciboList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoRecibo
  {
    public tblDocumentoReciboList(Sige3Database Database)
      : base(Database)
    { }

    public void SelectByrefDocumento(long refDocumento)
    {
      this.LoadFromSP("tblDocumentoRecibo_SelectByrefDocumento", new object[] {
		  refDocumento});
    }
    
    public void SelectByrefRecibo(long refRecibo)
    {
      this.LoadFromSP("tblDocumentoRecibo_SelectByrefRecibo", new object[] {
		  refRecibo});
    }

    public void SelectRowAll1()
    {
      // Takes no filter, so no argument array is passed.
      this.LoadFromSP("tblDocumentoRecibo_clist_SelectRowAll1");
    }

    public void SelectRowByDocumento(Int64 ID)
    {
      // Runs the clist procedure for a documento id, which is a separate procedure from the one
      // SelectByrefDocumento calls.
      this.LoadFromSP("tblDocumentoRecibo_clist_SelectRowByDocumento", new object[] { ID });
    }

    public void SelectRowByRecibo(Int64 ID)
    {
      this.LoadFromSP("tblDocumentoRecibo_clist_SelectRowByRecibo", new object[] { ID });
    }
  }
}
