/*
 * Maps one stored row with a numeric rate, a name, several code and reason strings, an integer
 * type code and an entity reference, plus the shared deleted, UPD, USR and PC columns.
 * InitFromReader fills thirteen fields from columns 0 to 12 in alphabetical name order. The insert
 * list sends eleven writable values, and update appends ID. FillProperties and FillTypes list the
 * same eleven names and types at matching positions.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblIva : DBEntityBase<Sige3Database>
  {
    #region REGION - Relacoes
    #endregion

    #region REGION - ID
    private long _ID = 0;
    public override long ID    {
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

    #region REGION - IvaID
    /// <summary>
    /// IvaID is a second name for ID: both read and write _ID, so setting either one changes the
    /// other. It is not virtual and appears in none of the lists.
    /// </summary>
    public long IvaID    {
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

    #region REGION - deleted
    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted
    {
      get
      {
        return _deleted;
      }

      set
      {
        _deleted = value;
      }
    }
    #endregion

    #region REGION - UPD
    /// <summary>
    /// Read from column 11 and never written by this class.
    /// </summary>
    private DateTime _UPD = new DateTime(1800, 1, 1);
    public virtual DateTime UPD
    {
      get
      {
        return _UPD;
      }

      set
      {
        _UPD = value;
      }
    }
    #endregion

    #region REGION - USR
    /// <summary>
    /// Saving sends Database.GetUSR() and Database.GetPC(), so this field and PC only hold what the
    /// reader last supplied.
    /// </summary>
    private long _USR = 0;
    public virtual long USR
    {
      get
      {
        return _USR;
      }

      set
      {
        _USR = value;
      }
    }
    #endregion

    #region REGION - PC
    private long _PC = 0;
    public virtual long PC
    {
      get
      {
        return _PC;
      }

      set
      {
        _PC = value;
      }
    }
    #endregion

    #region REGION - Taxa
    /// <summary>
    /// Held as double and read with GetDouble at column 8, so values such as 23 or 0.23 are kept as
    /// given; this class does no scaling.
    /// </summary>
    private double _Taxa = 0;

    public virtual double Taxa
    {
      get
      {
        return _Taxa;
      }

      set
      {
        _Taxa = value;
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

    #region REGION - TipoCodigo
    private int _TipoCodigo = 0;

    public virtual int TipoCodigo
    {
      get
      {
        return _TipoCodigo;
      }

      set
      {
        _TipoCodigo = value;
      }
    }
    #endregion

    #region REGION - TipoLocal
    private string _TipoLocal = "";

    public virtual string TipoLocal
    {
      get
      {
        return _TipoLocal;
      }

      set
      {
        _TipoLocal = value;
      }
    }
    #endregion

    #region REGION - Motivo
    private string _Motivo = "";

    public virtual string Motivo
    {
      get
      {
        return _Motivo;
      }

      set
      {
        _Motivo = value;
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

    #region REGION - MotivoCodigo
    private string _MotivoCodigo = "";

    public virtual string MotivoCodigo
    {
      get
      {
        return _MotivoCodigo;
      }

      set
      {
        _MotivoCodigo = value;
      }
    }
    #endregion

    #region REGION - refEntidade
    private long _refEntidade = 0;

    public virtual long refEntidade
    {
      get
      {
        return _refEntidade;
      }

      set
      {
        _refEntidade = value;
      }
    }
    #endregion

    /// <summary>
    /// Starts with Codigo, not deleted, because C sorts first. Full order: Codigo, deleted, Motivo,
    /// MotivoCodigo, Nome, PC, refEntidade (through SetReference), Taxa, TipoCodigo, TipoLocal,
    /// USR.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
      Parameters.Add(_Codigo);
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Motivo);
      Parameters.Add(_MotivoCodigo);
      Parameters.Add(_Nome);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refEntidade));
      Parameters.Add(_Taxa);
      Parameters.Add(_TipoCodigo);
      Parameters.Add(_TipoLocal);
      Parameters.Add(Database.GetUSR());
    }

    /// <summary>
    /// The eleven insert values followed by ID as the twelfth argument.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
      Parameters.Add(_Codigo);
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Motivo);
      Parameters.Add(_MotivoCodigo);
      Parameters.Add(_Nome);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refEntidade));
      Parameters.Add(_Taxa);
      Parameters.Add(_TipoCodigo);
      Parameters.Add(_TipoLocal);
      Parameters.Add(Database.GetUSR());
      Parameters.Add(this.ID);
    }

    /// <summary>
    /// Alphabetical ordinals: ID falls at 2 between deleted and Motivo, Taxa is at 8, TipoLocal at
    /// 10 and USR at 12.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _Codigo = dr.GetString( 0);
      _deleted = (Deleteds)dr.GetInt32( 1);
      _ID = dr.GetInt64( 2);
      _Motivo = dr.GetString( 3);
      _MotivoCodigo = dr.GetString( 4);
      _Nome = dr.GetString( 5);
      _PC = dr.GetInt64( 6);
      _refEntidade = dr.GetInt64( 7);
      _Taxa = dr.GetDouble( 8);
      _TipoCodigo = dr.GetInt32( 9);
      _TipoLocal = dr.GetString( 10);
      _UPD = dr.GetDateTime( 11);
      _USR = dr.GetInt64( 12);
      return true;
    }

  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("Codigo");
		propriedades.Add("deleted");
		propriedades.Add("Motivo");
		propriedades.Add("MotivoCodigo");
		propriedades.Add("Nome");
		propriedades.Add("PC");
		propriedades.Add("refEntidade");
		propriedades.Add("Taxa");
		propriedades.Add("TipoCodigo");
		propriedades.Add("TipoLocal");
		propriedades.Add("USR");
  }

  /// <summary>
  /// Index-aligned with FillProperties: Taxa at 7 is double, TipoCodigo at 8 is int, and TipoLocal
  /// at 9 is string.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(string));
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(string));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(double));
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblIva(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
