/*
 * Holds a read-only row that has an insertion date, a name, a code, a numeric Processo value and
 * references to an activity and a user. It derives from DBEBase rather than DBEntityBase and
 * overrides no parameter-building methods, so it only loads data. InitFromReader reads seven
 * columns by fixed position, and FillProperties and FillTypes describe the same seven names and
 * types in alphabetical order.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblInscricaoPendente : DBEBase<Sige3Database>
  {
    #region REGION - DataInsercao
    private DateTime _DataInsercao = new DateTime(1800, 1, 1);

    public virtual DateTime DataInsercao
    {
      get
      {
        return _DataInsercao;
      }

      set
      {
        _DataInsercao = value;
      }
    }
    #endregion

    #region REGION - ID
    /// <summary>
    /// Declared virtual rather than override, unlike ID in the other row classes here, and listed
    /// among the properties in FillProperties.
    /// </summary>
    private long _ID = 0;
    public virtual long ID
    {
      get
      {
        return _ID;
      }

      set
      {
        _ID = value;
      }
    }
    #endregion

    #region REGION - refActividade
    private long _refActividade = 0;

    public virtual long refActividade
    {
      get
      {
        return _refActividade;
      }

      set
      {
        _refActividade = value;
      }
    }
    #endregion

    #region REGION - refUtilizador
    private long _refUtilizador = 0;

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
    #endregion

    #region REGION - Nome
    private string _Nome = "";

    public virtual string Nome
    {
      get
      {
        return _Nome;
      }

      set
      {
        _Nome = value;
      }
    }
    #endregion

    #region REGION - Codigo
    private string _Codigo = "";

    public virtual string Codigo
    {
      get
      {
        return _Codigo;
      }

      set
      {
        _Codigo = value;
      }
    }
    #endregion

    #region REGION - Processo
    private long _Processo = 0;

    public virtual long Processo
    {
      get
      {
        return _Processo;
      }

      set
      {
        _Processo = value;
      }
    }
    #endregion

    /// <summary>
    /// This column order is not alphabetical, unlike FillProperties: DataInsercao 0, ID 1,
    /// refActividade 2, refUtilizador 3, Nome 4, Codigo 5, Processo 6.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _DataInsercao = dr.GetDateTime( 0);
      _ID = dr.GetInt64( 1);
      _refActividade = dr.GetInt64( 2);
      _refUtilizador = dr.GetInt64( 3);
      _Nome = dr.GetString( 4);
      _Codigo = dr.GetString( 5);
      _Processo = dr.GetInt64( 6);
      return true;
    }

  /// <summary>
  /// Includes ID and DataInsercao, because this class has no insert or update list from which they
  /// would be left out.
  /// </summary>
  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("Codigo");
		propriedades.Add("DataInsercao");
		propriedades.Add("ID");
		propriedades.Add("Nome");
		propriedades.Add("Processo");
		propriedades.Add("refActividade");
		propriedades.Add("refUtilizador");
  }

  /// <summary>
  /// Aligned with FillProperties by index; for example, DataInsercao at index 1 pairs with
  /// DateTime.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(string));
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(long));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblInscricaoPendente(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
