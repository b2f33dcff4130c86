/*
 * Maps one stored row that links two other rows, an entry of the document table and a printer
 * entry, by their IDs, plus the shared deleted, UPD, USR and PC columns. InitFromReader fills the
 * fields from columns 0 to 6 in alphabetical name order. FillParametersInsert and
 * FillParametersUpdate emit the five writable values in the same order that FillProperties and
 * FillTypes list them.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblImpressaoDocumentoImpressora : DBEntityBase<Sige3Database>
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
    /// UPD is filled only by InitFromReader (column 5) and is never among the parameters sent.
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
    /// USR and PC are refreshed from the reader, but saving sends Database.GetUSR() and
    /// Database.GetPC() rather than these fields.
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

    #region REGION - refImpressaoDocumento
    private long _refImpressaoDocumento = 0;

    public virtual long refImpressaoDocumento
    {
      get
      {
        return _refImpressaoDocumento;
      }

      set
      {
        _refImpressaoDocumento = value;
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

    /// <summary>
    /// The two reference IDs go through the base class's SetReference before being added; the order
    /// is deleted, PC, refImpressaoDocumento, refImpressora, USR.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refImpressaoDocumento));
      Parameters.Add(base.SetReference(_refImpressora));
      Parameters.Add(Database.GetUSR());
    }

    /// <summary>
    /// Identical to the insert list, with ID appended last as the sixth argument.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(Database.GetPC());
      Parameters.Add(base.SetReference(_refImpressaoDocumento));
      Parameters.Add(base.SetReference(_refImpressora));
      Parameters.Add(Database.GetUSR());
      Parameters.Add(this.ID);
    }

    /// <summary>
    /// Ordinals 0 to 6 follow the column names alphabetically, so ID sits at 1 between deleted and
    /// PC.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32( 0);
      _ID = dr.GetInt64( 1);
      _PC = dr.GetInt64( 2);
      _refImpressaoDocumento = dr.GetInt64( 3);
      _refImpressora = dr.GetInt64( 4);
      _UPD = dr.GetDateTime( 5);
      _USR = dr.GetInt64( 6);
      return true;
    }

  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("deleted");
		propriedades.Add("PC");
		propriedades.Add("refImpressaoDocumento");
		propriedades.Add("refImpressora");
		propriedades.Add("USR");
  }

  /// <summary>
  /// Position-aligned with FillProperties: deleted pairs with int and the other four pair with
  /// long.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(int));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblImpressaoDocumentoImpressora(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
