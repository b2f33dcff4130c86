/*
 * Maps one stored row holding a description, a designation, a product reference and a yes/no price
 * flag onto an object, along with the shared columns deleted, UPD, USR and PC. InitFromReader
 * copies a result row into the backing fields by column position. The two FillParameters methods
 * turn the writable values into positional argument lists. FillProperties and FillTypes name and
 * type the same seven writable columns in the same order as the insert arguments, so a column
 * added or moved must be changed in all of them together.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
  
  [Serializable]
  public abstract class tblImpressaoDocumento : DBEntityBase<Sige3Database>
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
    /// UPD is assigned only from column 6 in InitFromReader and appears in neither parameter list,
    /// so a value set on the object is never sent back.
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
    /// Neither USR nor the PC field below is what gets saved: both parameter lists call
    /// Database.GetUSR() and Database.GetPC() instead, so these fields only show what was last
    /// read.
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

    #region REGION - Designacao
    private string _Designacao = "";

    public virtual string Designacao
    {
      get
      {
        return _Designacao;
      }

      set
      {
        _Designacao = value;
      }
    }
    #endregion

    #region REGION - Descricao
    private string _Descricao = "";

    public virtual string Descricao
    {
      get
      {
        return _Descricao;
      }

      set
      {
        _Descricao = value;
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

    #region REGION - UsaPrecoProduto
    private bool _UsaPrecoProduto = false;

    public virtual bool UsaPrecoProduto
    {
      get
      {
        return _UsaPrecoProduto;
      }

      set
      {
        _UsaPrecoProduto = value;
      }
    }
    #endregion

    /// <summary>
    /// Sends seven arguments in FillProperties order: deleted as its int value, Descricao,
    /// Designacao, PC, refProduto, UsaPrecoProduto, USR. ID is not sent.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Descricao);
      Parameters.Add(_Designacao);
      Parameters.Add(Database.GetPC());
      Parameters.Add(_refProduto);
      Parameters.Add(_UsaPrecoProduto);
      Parameters.Add(Database.GetUSR());
    }

    /// <summary>
    /// Sends the same seven arguments as the insert, with ID added as an eighth at the end to
    /// identify the row.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(_Descricao);
      Parameters.Add(_Designacao);
      Parameters.Add(Database.GetPC());
      Parameters.Add(_refProduto);
      Parameters.Add(_UsaPrecoProduto);
      Parameters.Add(Database.GetUSR());
      Parameters.Add(this.ID);
    }

    /// <summary>
    /// Reads columns by ordinal in alphabetical name order, ID and UPD included, from 0 deleted to
    /// 8 USR. A result set in any other column order would put values into the wrong fields. It
    /// returns true in every case.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32( 0);
      _Descricao = dr.GetString( 1);
      _Designacao = dr.GetString( 2);
      _ID = dr.GetInt64( 3);
      _PC = dr.GetInt64( 4);
      _refProduto = dr.GetInt64( 5);
      _UPD = dr.GetDateTime( 6);
      _UsaPrecoProduto = dr.GetBoolean(7);
      _USR = dr.GetInt64( 8);
      return true;
    }

  /// <summary>
  /// Entry i here pairs with entry i in FillTypes; for example, index 5 is UsaPrecoProduto with
  /// bool.
  /// </summary>
  protected override void FillProperties(List<string> propriedades)
  {
    		propriedades.Add("deleted");
		propriedades.Add("Descricao");
		propriedades.Add("Designacao");
		propriedades.Add("PC");
		propriedades.Add("refProduto");
		propriedades.Add("UsaPrecoProduto");
		propriedades.Add("USR");
  }

  protected override void FillTypes(List<Type> tipos)
  {
    		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(long));
  }

  #region REGION - Constructor
    public tblImpressaoDocumento(Sige3Database Database) : base(Database)
    {
    }
  #endregion
  }

}
