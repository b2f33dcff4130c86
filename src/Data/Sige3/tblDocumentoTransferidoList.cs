/*
 * Provides two tblDocumentoTransferido lookups: one by document id and one with no arguments.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblDocumentoTransferidoList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoTransferido
  {
    public tblDocumentoTransferidoList(Sige3Database Database)
      : base(Database)
    { }

    public void SelectRowByDocumento(long docid)
    {
      this.LoadFromSP("tblDocumentoTransferido_clist_SelectRowByDocumento", new object[] { docid});
    }

    public void SelectRowLastData()
    {
      // No argument array is passed, so the procedure alone decides which rows come back.
      this.LoadFromSP("tblDocumentoTransferido_clist_SelectRowLastData");
    }

	}
}
