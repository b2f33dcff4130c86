/*
 * Holds three integer counters read from a stored procedure, with a list type that loads them for
 * a given mes and ano. The entity derives from DBEBase and defines no insert or update parameters.
 * It only maps the columns a reader returns and lists their names and types.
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
  public abstract class tblTotaisConsumosSIGA : DBEBase<Sige3Database>
  {
    private int _ConsumosEnviadas = 0;
    private int _ConsumosPorEnviar = 0;
    private int _RefeicoesMarcadas = 0;
    public tblTotaisConsumosSIGA( Sige3Database Database )
        : base( Database )
    {

    }
    public virtual int ConsumosEnviadas
    {
      get
      {
        return _ConsumosEnviadas;
      }
      set
      {
        _ConsumosEnviadas = value;
      }
    }
    public virtual int ConsumosPorEnviar
    {
      get
      {
        return _ConsumosPorEnviar;
      }
      set
      {
        _ConsumosPorEnviar = value;
      }
    }
    public virtual int RefeicoesMarcadas
    {
      get
      {
        return _RefeicoesMarcadas;
      }
      set
      {
        _RefeicoesMarcadas = value;
      }
    }
    #region Base Methods Implementation
    /// <summary>
    /// Reads three int columns by position, 0 ConsumosEnviadas, 1 ConsumosPorEnviar and 2
    /// RefeicoesMarcadas, which matches the order of FillProperties and FillTypes.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr )
    {
      _ConsumosEnviadas = dr.GetInt32(0);
      _ConsumosPorEnviar = dr.GetInt32(1);
      _RefeicoesMarcadas = dr.GetInt32(2);
      return true;
    }

    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("ConsumosEnviadas");
      propriedades.Add("ConsumosPorEnviar");
      propriedades.Add("RefeicoesMarcadas");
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
  public abstract class tblTotaisConsumosSIGAList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisConsumosSIGA
  {
    public tblTotaisConsumosSIGAList( Sige3Database Database )
        : base( Database )
    {

    }
    /// <summary>
    /// mes is passed before ano. Swapping the arguments at a call site would still compile, since
    /// both are int.
    /// </summary>
    public void Select( int mes, int ano)
    {
      LoadFromSP("tblTotaisConsumosSIGA_clist_Select", mes, ano);
    }

  }
}
