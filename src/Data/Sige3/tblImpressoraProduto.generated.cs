/*
 * Maps one stored row that joins a printer reference to a product reference and carries two
 * integer settings, plus the shared deleted, UPD, USR and PC columns. InitFromReader fills nine
 * fields from columns 0 to 8 in alphabetical name order. The insert and update lists send the
 * seven writable values in FillProperties order, with both references passed through SetReference.
 * FillTypes gives a type at each of the same positions, so the four methods change as a set.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblImpressoraProduto : DBEntityBase<Sige3Database>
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

    #region REGION - refProduto
    private long _refProduto = 0;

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
    #endregion

    #region REGION - TipoImpressao
    /// <summary>
    /// Stored and read as a 32-bit int (GetInt32 at column 6). The class gives no range or meaning
    /// for its values.
    /// </summary>
    private int _TipoImpressao = 0;

    public virtual int TipoImpressao
    {
      get
      {
        return _TipoImpressao;
      }

      set
      {
        _TipoImpressao = value;
      }
    }
    #endregion

    #region REGION - TamanhoImpressao
    /// <summary>
    /// Read with GetInt32 at column 5 and sent before TipoImpressao, because the alphabetical order
    /// puts Tamanho ahead of Tipo.
    /// </summary>
    private int _TamanhoImpressao = 0;

    public virtual int TamanhoImpressao
    {
      get
      {
        return _TamanhoImpressao;
      }

      set
      {
        _TamanhoImpressao = value;
      }
    }
    #endregion

    #region REGION - UPD
    /// <summary>
    /// Filled from reader column 7 only; nothing here writes it.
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
    /// Not sent on save; both parameter lists use Database.GetUSR() and Database.GetPC() instead of
    /// this field and PC.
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

    /// <summary>
    /// Order: deleted, PC, refImpressora, refProduto, TamanhoImpressao, TipoImpressao, USR (seven
    /// values).
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refImpressora));
      Parameters.Add(base.SetReference(_refProduto));
      Parameters.Add(_TamanhoImpressao);
      Parameters.Add(_TipoImpressao);
      Parameters.Add(Database.GetUSR());
    }

    /// <summary>
    /// The insert's seven values, followed by ID.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refImpressora));
      Parameters.Add(base.SetReference(_refProduto));
      Parameters.Add(_TamanhoImpressao);
      Parameters.Add(_TipoImpressao);
      Parameters.Add(Database.GetUSR());
      Parameters.Add(this.ID);
    }

    /// <summary>
    /// ID is at 1, and the two int settings are at 5 and 6. Reading those with GetInt64 instead of
    /// GetInt32 would not match the int fields.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32( 0);
      _ID = dr.GetInt64( 1);
      _PC = dr.GetInt64( 2);
      _refImpressora = dr.GetInt64( 3);
      _refProduto = dr.GetInt64( 4);
      _TamanhoImpressao = dr.GetInt32( 5);
      _TipoImpressao = dr.GetInt32( 6);
      _UPD = dr.GetDateTime( 7);
      _USR = dr.GetInt64( 8);
      return true;
    }

  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("deleted");
		propriedades.Add("PC");
		propriedades.Add("refImpressora");
		propriedades.Add("refProduto");
		propriedades.Add("TamanhoImpressao");
		propriedades.Add("TipoImpressao");
		propriedades.Add("USR");
  }

  /// <summary>
  /// Indexes 4 and 5 are int for TamanhoImpressao and TipoImpressao; index 0 is the int form of
  /// deleted.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(int));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(int));
		tipos.Add(typeof(int));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblImpressoraProduto(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
