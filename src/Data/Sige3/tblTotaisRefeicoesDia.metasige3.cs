/*
 * Holds three meal counters, Marcadas, Consumidas and Anuladas, read from a stored procedure. It
 * provides a list type with two selectors, each given a date and each calling its own procedure.
 * The entity maps three int columns and defines no save parameters.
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
  public abstract class tblTotaisRefeicoesDia : DBEBase<Sige3Database>
  {
    private int _Marcadas = 0;
    private int _Consumidas = 0;
    private int _Anuladas = 0;
    public tblTotaisRefeicoesDia( Sige3Database Database )
        : base( Database )
    {

    }
    public virtual int Marcadas
    {
      get
      {
        return _Marcadas;
      }
      set
      {
        _Marcadas = value;
      }
    }
    public virtual int Consumidas
    {
      get
      {
        return _Consumidas;
      }
      set
      {
        _Consumidas = value;
      }
    }
    public virtual int Anuladas
    {
      get
      {
        return _Anuladas;
      }
      set
      {
        _Anuladas = value;
      }
    }
    #region Base Methods Implementation
    /// <summary>
    /// Reader order is Marcadas, Consumidas, Anuladas at 0 to 2, the reverse of the names in
    /// FillProperties. Since all three are int, FillTypes is the same in either order.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr )
    {
      _Marcadas = dr.GetInt32(0);
      _Consumidas = dr.GetInt32(1);
      _Anuladas = dr.GetInt32(2);
      return true;
    }

    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("Anuladas");
      propriedades.Add("Consumidas");
      propriedades.Add("Marcadas");
    }

    protected override void FillTypes( List<Type> tipos )
    {
      tipos.Add(typeof(int));
      tipos.Add(typeof(int));
      tipos.Add(typeof(int));
    }
    #endregion
  }

  [Serializable()]
  public abstract class tblTotaisRefeicoesDiaList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisRefeicoesDia
  {
    public tblTotaisRefeicoesDiaList( Sige3Database Database )
        : base( Database )
    {

    }
    /// <summary>
    /// Select and SelectByMes both take one DateTime and differ only in the procedure name passed
    /// to LoadFromSP.
    /// </summary>
    public void Select( DateTime date)
    {
      LoadFromSP("tblTotaisRefeicoesDia_clist_Select", date);
    }
    public void SelectByMes( DateTime date)
    {
      LoadFromSP("tblTotaisRefeicoesDia_clist_SelectByMes", date);
    }

  }
}
