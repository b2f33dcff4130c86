/*
 * Holds per-row meal counts together with four references, read from a stored procedure, and a
 * list type that loads them for a given date. The entity has no save parameters. It maps seven
 * reader columns and lists its property names and types.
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
  public abstract class tblTotaisRefeicoes : DBEBase<Sige3Database>
  {
    private long _refProduto = 0;
    private long _refUtilizador = 0;
    private long _refPeriodo = 0;
    private long _refRefeitorio = 0;
    private int _Marcadas = 0;
    private int _Consumidas = 0;
    private int _Anuladas = 0;
    public tblTotaisRefeicoes( Sige3Database Database )
        : base( Database )
    {

    }
    public virtual long refProduto
    {
      get
      {
        return _refProduto;
      }
      set
      {
        _refProduto = value;
      }
    }
    public virtual long refUtilizador
    {
      get
      {
        return _refUtilizador;
      }
      set
      {
        _refUtilizador = value;
      }
    }
    public virtual long refPeriodo
    {
      get
      {
        return _refPeriodo;
      }
      set
      {
        _refPeriodo = value;
      }
    }
    public virtual long refRefeitorio
    {
      get
      {
        return _refRefeitorio;
      }
      set
      {
        _refRefeitorio = value;
      }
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
    /// Reads in declaration order: the longs refProduto, refUtilizador, refPeriodo and
    /// refRefeitorio at 0 to 3, then the ints Marcadas, Consumidas and Anuladas at 4 to 6. A result
    /// set with another column order fails the typed reads or fills the wrong field.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr )
    {
      _refProduto = dr.GetInt64(0);
      _refUtilizador = dr.GetInt64(1);
      _refPeriodo = dr.GetInt64(2);
      _refRefeitorio = dr.GetInt64(3);
      _Marcadas = dr.GetInt32(4);
      _Consumidas = dr.GetInt32(5);
      _Anuladas = dr.GetInt32(6);
      return true;
    }

    /// <summary>
    /// Names are in alphabetical order, not reader order, so Anuladas comes first here but is read
    /// from column 6.
    /// </summary>
    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("Anuladas");
      propriedades.Add("Consumidas");
      propriedades.Add("Marcadas");
      propriedades.Add("refPeriodo");
      propriedades.Add("refProduto");
      propriedades.Add("refRefeitorio");
      propriedades.Add("refUtilizador");
    }

    /// <summary>
    /// Types follow the names above: three ints for Anuladas, Consumidas and Marcadas, then four
    /// longs for the references.
    /// </summary>
    protected override void FillTypes( List<Type> tipos )
    {
      tipos.Add(typeof(int));
      tipos.Add(typeof(int));
      tipos.Add(typeof(int));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
    }
    #endregion
  }

  [Serializable()]
  public abstract class tblTotaisRefeicoesList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisRefeicoes
  {
    public tblTotaisRefeicoesList( Sige3Database Database )
        : base( Database )
    {

    }
    /// <summary>
    /// Passes data as the procedure's only parameter.
    /// </summary>
    public void DiaPorAlunos( DateTime data)
    {
      LoadFromSP("tblTotaisRefeicoes_clist_DiaPorAlunos", data);
    }

  }
}
