/*
 * Maps a row that links a posto to a terminal through two reference fields, and provides a list
 * type that loads by either reference. The save parameters, the FillProperties names and the
 * FillTypes types share one order. InitFromReader reads seven columns by fixed position, including
 * ID and UPD, which are never sent on insert.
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
  public abstract class tblTerminalTPAPosto : DBEntityBase<Sige3Database>
  {
    private long _ID = 0;
    private long _PC = 0;
    private long _USR = 0;
    private DateTime _UPD = new DateTime(1800, 01, 01);
    private Deleteds _deleted = (Deleteds)(0);
    private long _refPosto = 0;
    private long _refTerminalTPA = 0;
    public tblTerminalTPAPosto( Sige3Database Database )
        : base( Database )
    {

    }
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
    public virtual long refPosto
    {
      get
      {
        return _refPosto;
      }
      set
      {
        _refPosto = value;
      }
    }
    public virtual long refTerminalTPA
    {
      get
      {
        return _refTerminalTPA;
      }
      set
      {
        _refTerminalTPA = value;
      }
    }
    #region Base Methods Implementation
    /// <summary>
    /// Both references go through SetReference before being added. PC and USR come from the
    /// Database object rather than from the entity's own fields.
    /// </summary>
    protected override void FillParametersInsert( List<object> Parameters )
    {
      Parameters.Add( (int)deleted );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( SetReference( _refPosto ) );
      Parameters.Add( SetReference( _refTerminalTPA ) );
      Parameters.Add( Database.GetUSR() );
    }
    /// <summary>
    /// Mirrors FillParametersInsert and then appends ID, so a change to the order in one method
    /// must be made in the other too.
    /// </summary>
    protected override void FillParametersUpdate( List<object> Parameters )
    {
      Parameters.Add( (int)deleted );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( SetReference( _refPosto ) );
      Parameters.Add( SetReference( _refTerminalTPA ) );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( ID );
    }
    /// <summary>
    /// Columns 0 to 6 must be deleted, ID, PC, refPosto, refTerminalTPA, UPD and USR. UPD is set
    /// only here, since neither save method sends it.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr )
    {
      _deleted = (Deleteds)dr.GetInt32(0);
      _ID = dr.GetInt64(1);
      _PC = dr.GetInt64(2);
      _refPosto = dr.GetInt64(3);
      _refTerminalTPA = dr.GetInt64(4);
      _UPD = dr.GetDateTime(5);
      _USR = dr.GetInt64(6);
      return true;
    }

    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("deleted");
      propriedades.Add("PC");
      propriedades.Add("refPosto");
      propriedades.Add("refTerminalTPA");
      propriedades.Add("USR");
    }

    /// <summary>
    /// Gives one type per name in FillProperties, in the same order: int for deleted, and long for
    /// PC, refPosto, refTerminalTPA and USR.
    /// </summary>
    protected override void FillTypes( List<Type> tipos )
    {
      tipos.Add(typeof(int));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
    }
    #endregion
  }

  [Serializable()]
  public abstract class tblTerminalTPAPostoList<T> : DBEntityListBase<T, Sige3Database> where T : tblTerminalTPAPosto
  {
    public tblTerminalTPAPostoList( Sige3Database Database )
        : base( Database )
    {

    }
    /// <summary>
    /// Each selector passes a single id to LoadFromSP along with a procedure name, and the two
    /// selectors differ only in that name.
    /// </summary>
    public void SelectByrefPosto( long refPosto)
    {
      LoadFromSP("tblTerminalTPAPosto_SelectByrefPosto", refPosto);
    }
    public void SelectByrefTerminalTPA( long refTerminalTPA)
    {
      LoadFromSP("tblTerminalTPAPosto_SelectByrefTerminalTPA", refTerminalTPA);
    }

  }
}
