/*
 * Holds two counts, ComExternalID and SemExternalID, read from stored procedures, with a list type
 * offering one selector per procedure. All selectors but SelectUtilizadorByGrupo take no argument.
 * The entity maps only two int columns and defines no save parameters.
 */
using QuabeLor.Data;
using QuabeLor.Strings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblTotaisExternalID : DBEBase<Sige3Database>
  {
    private int _ComExternalID = 0;
    private int _SemExternalID = 0;
    public tblTotaisExternalID( Sige3Database Database )
        : base( Database )
    {

    }
    public virtual int ComExternalID
    {
      get
      {
        return _ComExternalID;
      }
      set
      {
        _ComExternalID = value;
      }
    }
    public virtual int SemExternalID
    {
      get
      {
        return _SemExternalID;
      }
      set
      {
        _SemExternalID = value;
      }
    }
    #region Base Methods Implementation
    /// <summary>
    /// Column 0 goes to ComExternalID and column 1 to SemExternalID, so each procedure used by the
    /// list must return them in that order.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr )
    {
      _ComExternalID = dr.GetInt32(0);
      _SemExternalID = dr.GetInt32(1);
      return true;
    }

    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("ComExternalID");
      propriedades.Add("SemExternalID");
    }

    protected override void FillTypes( List<Type> tipos )
    {
      tipos.Add(typeof(int));
      tipos.Add(typeof(int));
    }
    #endregion
  }

  [Serializable()]
  public abstract class tblTotaisExternalIDList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisExternalID
  {
    public tblTotaisExternalIDList( Sige3Database Database )
        : base( Database )
    {

    }
    /// <summary>
    /// Each of these six methods calls LoadFromSP with just a procedure name, and they differ only
    /// in that name.
    /// </summary>
    public void SelectAno()
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectAno");
    }
    public void SelectCiclo()
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectCiclo");
    }
    public void SelectGrupo()
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectGrupo");
    }
    public void SelectHorario()
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectHorario");
    }
    public void SelectTurma()
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectTurma");
    }
    public void SelectUtilizador()
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectUtilizador");
    }
    /// <summary>
    /// This is the only selector with an argument: grupoID, a long, is passed as the procedure's
    /// single parameter.
    /// </summary>
    public void SelectUtilizadorByGrupo( long grupoID)
    {
      LoadFromSP("tblTotaisExternalID_clist_SelectUtilizadorByGrupo", grupoID);
    }

  }
}
