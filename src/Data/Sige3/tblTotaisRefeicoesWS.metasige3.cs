/*
 * Declares a list type for tblTotaisRefeicoesWS rows whose single selector passes a dia DateTime
 * to a named procedure through LoadFromSP.
 */
using QuabeLor.Data;
using QuabeLor.Strings;
using System;
using System.Windows.Forms;
namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblTotaisRefeicoesWSList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisRefeicoesWS
  {
    public tblTotaisRefeicoesWSList( Sige3Database Database )
        : base( Database )
    {

    }
    public void SelectByDia( DateTime dia)
    {
      LoadFromSP("tblTotaisRefeicoesWS_clist_SelectByDia", dia);
    }

  }
}
