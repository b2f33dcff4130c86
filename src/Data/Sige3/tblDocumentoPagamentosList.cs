/*
 * Wraps each lookup of tblDocumentoPagamentos rows in a method that hands LoadFromSP one stored
 * procedure name and its argument array.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblDocumentoPagamentosList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoPagamentos
  {
    public tblDocumentoPagamentosList(Sige3Database Database)
      : base(Database)
    { }

    public void SelectByrefModoPagamento(long refModoPagamento)
    {
      this.LoadFromSP("tblDocumentoPagamentos_SelectByrefModoPagamento", new object[] {
		  refModoPagamento});
    }
    
    public void SelectByrefDocumento(long refDocumento)
    {
      this.LoadFromSP("tblDocumentoPagamentos_SelectByrefDocumento", new object[] {
		  refDocumento});
    }

    public void SelectByrefBanco(long refBanco)
    {
      this.LoadFromSP("tblDocumentoPagamentos_SelectByrefBanco", new object[] {
		  refBanco});
    }

    /// <summary>
    /// Unlike the three SelectBy methods above, this one calls a clist procedure, and the single id
    /// is the only element of the argument array.
    /// </summary>
    public void SelectRowByrefDocumentoFatura(Int64 id)
    {
      this.LoadFromSP("tblDocumentoPagamentos_clist_SelectRowByrefDocumentoFatura", new object[] { id });
    }

  }
}
