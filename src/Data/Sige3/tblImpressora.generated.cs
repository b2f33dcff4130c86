/*
 * Maps one stored row with a name and a boolean flag, plus the shared deleted, UPD, USR and PC
 * columns. InitFromReader reads columns 0 to 6 by position. The parameter lists send five writable
 * values in the order used by FillProperties and FillTypes. It has no reference columns, so
 * SetReference is not called here.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblImpressora : DBEntityBase<Sige3Database>
  {
    #region REGION - Relacoes
    #endregion

    #region REGION - ID
    private long _ID = 0;
    public override long ID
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

    #region REGION - UPD
    /// <summary>
    /// UPD comes only from reader column 5 and is not part of any parameter list.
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
    /// Saving sends Database.GetUSR() and Database.GetPC(), not this field or the PC field below.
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

    #region REGION - PararImpressao
    private bool _PararImpressao = false;

    public virtual bool PararImpressao
    {
      get
      {
        return _PararImpressao;
      }

      set
      {
        _PararImpressao = value;
      }
    }
    #endregion

    /// <summary>
    /// Order: deleted as int, Nome, PararImpressao, PC, USR.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Nome);
      Parameters.Add(_PararImpressao);
      Parameters.Add(Database.GetPC());
      Parameters.Add(Database.GetUSR());
    }

    /// <summary>
    /// The insert list plus ID as the sixth and last argument.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Nome);
      Parameters.Add(_PararImpressao);
      Parameters.Add(Database.GetPC());
      Parameters.Add(Database.GetUSR());
      Parameters.Add(this.ID);
    }

    /// <summary>
    /// Alphabetical ordinals: deleted 0, ID 1, Nome 2, PararImpressao 3, PC 4, UPD 5, USR 6.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32( 0);
      _ID = dr.GetInt64( 1);
      _Nome = dr.GetString( 2);
      _PararImpressao = dr.GetBoolean( 3);
      _PC = dr.GetInt64( 4);
      _UPD = dr.GetDateTime( 5);
      _USR = dr.GetInt64( 6);
      return true;
    }

  /// <summary>
  /// Must stay in the same order as FillTypes and the parameter lists: index 2 PararImpressao pairs
  /// with bool.
  /// </summary>
  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("deleted");
		propriedades.Add("Nome");
		propriedades.Add("PararImpressao");
		propriedades.Add("PC");
		propriedades.Add("USR");
  }

  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblImpressora(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
