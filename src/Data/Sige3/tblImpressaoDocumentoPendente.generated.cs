/*
 * Maps one stored row with a name, a folder string, a printer reference and a user reference, plus
 * the shared deleted, UPD, USR and PC columns. InitFromReader reads columns 0 to 8 by position in
 * alphabetical name order. The insert and update lists send seven writable values in the order
 * given by FillProperties and FillTypes, and update adds ID at the end. The two references pass
 * through SetReference before being sent.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblImpressaoDocumentoPendente : DBEntityBase<Sige3Database>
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
    /// UPD is read at column 7 and never written.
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
    /// Saving ignores this field and the PC field below, and uses Database.GetUSR() and
    /// Database.GetPC() instead.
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

    #region REGION - reUtilizador
    /// <summary>
    /// The property name reUtilizador is used unchanged in FillProperties, in the stored procedure
    /// name SelectByreUtilizador and at reader column 6, so renaming it means changing all of them
    /// together.
    /// </summary>
    private long _reUtilizador = 0;

    public virtual long reUtilizador
    {
      get
      {
        return _reUtilizador;
      }

      set
      {
        _reUtilizador = value;
      }
    }
    #endregion

    #region REGION - refImpressora
    private long _refImpressora = 0;

    public virtual long refImpressora
    {
      get
      {
        return _refImpressora;
      }

      set
      {
        _refImpressora = value;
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

    #region REGION - Pasta
    private string _Pasta = "";

    public virtual string Pasta
    {
      get
      {
        return _Pasta;
      }

      set
      {
        _Pasta = value;
      }
    }
    #endregion

    /// <summary>
    /// Order: deleted, Nome, Pasta, PC, refImpressora, reUtilizador, USR. In the alphabetical order
    /// used here, refImpressora comes before reUtilizador.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Nome);
      Parameters.Add(_Pasta);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refImpressora));
      Parameters.Add(base.SetReference(_reUtilizador));
      Parameters.Add(Database.GetUSR());
    }

    /// <summary>
    /// Same seven values as the insert, then ID as the eighth.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Nome);
      Parameters.Add(_Pasta);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refImpressora));
      Parameters.Add(base.SetReference(_reUtilizador));
      Parameters.Add(Database.GetUSR());
      Parameters.Add(this.ID);
    }

    /// <summary>
    /// Nome and Pasta are at 2 and 3, so ID (1) comes before them. Column positions are fixed, not
    /// looked up by name.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32( 0);
      _ID = dr.GetInt64( 1);
      _Nome = dr.GetString( 2);
      _Pasta = dr.GetString( 3);
      _PC = dr.GetInt64( 4);
      _refImpressora = dr.GetInt64( 5);
      _reUtilizador = dr.GetInt64( 6);
      _UPD = dr.GetDateTime( 7);
      _USR = dr.GetInt64( 8);
      return true;
    }

  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("deleted");
		propriedades.Add("Nome");
		propriedades.Add("Pasta");
		propriedades.Add("PC");
		propriedades.Add("refImpressora");
		propriedades.Add("reUtilizador");
		propriedades.Add("USR");
  }

  /// <summary>
  /// Index 1 and 2 are string for Nome and Pasta; the rest after deleted's int are long.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblImpressaoDocumentoPendente(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
