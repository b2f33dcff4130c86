/*
 * Holds sent and pending document counts and decimal totals read from a stored procedure, with a
 * list type that loads them for a mes and ano. It defines no save parameters. It has only the
 * reader mapping and the name and type lists.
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
  public abstract class tblTotaisDocumentosSIGA : DBEBase<Sige3Database>
  {
    private int _QuantidadeEnviados = 0;
    private decimal _TotalEnviados = (decimal)(0);
    private int _QuantidadePorEnviar = 0;
    private decimal _TotalPorEnviar = (decimal)(0);
    public tblTotaisDocumentosSIGA( Sige3Database Database )
        : base( Database )
    {

    }
    public virtual int QuantidadeEnviados
    {
      get
      {
        return _QuantidadeEnviados;
      }
      set
      {
        _QuantidadeEnviados = value;
      }
    }
    public virtual decimal TotalEnviados
    {
      get
      {
        return _TotalEnviados;
      }
      set
      {
        _TotalEnviados = value;
      }
    }
    public virtual int QuantidadePorEnviar
    {
      get
      {
        return _QuantidadePorEnviar;
      }
      set
      {
        _QuantidadePorEnviar = value;
      }
    }
    public virtual decimal TotalPorEnviar
    {
      get
      {
        return _TotalPorEnviar;
      }
      set
      {
        _TotalPorEnviar = value;
      }
    }
    #region Base Methods Implementation
    /// <summary>
    /// Reader order alternates count and total: int at 0, decimal at 1, int at 2 and decimal at 3.
    /// FillProperties instead lists both Quantidade names before both Total names, and FillTypes
    /// follows that second order, int, int, decimal, decimal.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr )
    {
      _QuantidadeEnviados = dr.GetInt32(0);
      _TotalEnviados = dr.GetDecimal(1);
      _QuantidadePorEnviar = dr.GetInt32(2);
      _TotalPorEnviar = dr.GetDecimal(3);
      return true;
    }

    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("QuantidadeEnviados");
      propriedades.Add("QuantidadePorEnviar");
      propriedades.Add("TotalEnviados");
      propriedades.Add("TotalPorEnviar");
    }

    /// <summary>
    /// Each type pairs with the name at the same index in FillProperties. So QuantidadePorEnviar,
    /// second, is int, and TotalEnviados, third, is decimal.
    /// </summary>
    protected override void FillTypes( List<Type> tipos )
    {
      tipos.Add(typeof(int));
      tipos.Add(typeof(int));
      tipos.Add(typeof(decimal));
      tipos.Add(typeof(decimal));
    }
    #endregion
  }

  [Serializable()]
  public abstract class tblTotaisDocumentosSIGAList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisDocumentosSIGA
  {
    public tblTotaisDocumentosSIGAList( Sige3Database Database )
        : base( Database )
    {

    }
    /// <summary>
    /// Passes mes and then ano, both int, to the named procedure.
    /// </summary>
    public void Select( int mes, int ano)
    {
      LoadFromSP("tblTotaisDocumentosSIGA_clist_Select", mes, ano);
    }

  }
}
