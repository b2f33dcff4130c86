/*
 * Maps one terminal row between the database and an entity object, and provides a list type that
 * loads itself through two stored procedures. InitFromReader copies reader columns into private
 * fields by position. The save methods add values to a parameter list in a fixed order that lines
 * up with the names in FillProperties and the types in FillTypes. Update sends the insert list
 * with ID added at the end.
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
  public abstract class tblTerminalTPA : DBEntityBase<Sige3Database>
  {
    private long _ID = 0;
    private long _PC = 0;
    private long _USR = 0;
    /// <summary>
    /// UPD keeps this fixed early value until InitFromReader sets it, and neither save method sends
    /// it.
    /// </summary>
    private DateTime _UPD = new DateTime(1800, 01, 01);
    private Deleteds _deleted = (Deleteds)(0);
    private string _Nome = "";
    private long _refPlano = 0;
    public tblTerminalTPA( Sige3Database Database )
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
    public virtual long refPlano
    {
      get
      {
        return _refPlano;
      }
      set
      {
        _refPlano = value;
      }
    }
    #region Base Methods Implementation
    /// <summary>
    /// PC and USR are not taken from their fields but from Database.GetPC() and Database.GetUSR(),
    /// so values set on those properties are not what gets written.
    /// </summary>
    protected override void FillParametersInsert( List<object> Parameters )
    {
      Parameters.Add( (int)deleted );
      Parameters.Add(_Nome);
      Parameters.Add( Database.GetPC() );
      Parameters.Add( SetReference( _refPlano ) );
      Parameters.Add( Database.GetUSR() );
    }
    protected override void FillParametersUpdate( List<object> Parameters )
    {
      Parameters.Add( (int)deleted );
      Parameters.Add(_Nome);
      Parameters.Add( Database.GetPC() );
      Parameters.Add( SetReference( _refPlano ) );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( ID );
    }
    protected override bool InitFromReader( IMioDataReader dr )
    {
      // Reads by column position, with deleted, ID, Nome, PC, refPlano, UPD and USR at 0 to 6, so
      // the result set must keep that column order. The deleted integer is cast straight to the
      // enum.
      _deleted = (Deleteds)dr.GetInt32(0);
      _ID = dr.GetInt64(1);
      _Nome = dr.GetString(2);
      _PC = dr.GetInt64(3);
      _refPlano = dr.GetInt64(4);
      _UPD = dr.GetDateTime(5);
      _USR = dr.GetInt64(6);
      return true;
    }

    /// <summary>
    /// The names here, the types in FillTypes and the parameters added above match position by
    /// position: deleted is int, Nome is string, and PC, refPlano and USR are long. Changing one
    /// list alone misaligns the others.
    /// </summary>
    protected override void FillProperties( List<string> propriedades )
    {
      propriedades.Add("deleted");
      propriedades.Add("Nome");
      propriedades.Add("PC");
      propriedades.Add("refPlano");
      propriedades.Add("USR");
    }

    protected override void FillTypes( List<Type> tipos )
    {
      tipos.Add(typeof(int));
      tipos.Add(typeof(string));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
      tipos.Add(typeof(long));
    }
    #endregion
  }

  [Serializable()]
  public abstract class tblTerminalTPAList<T> : DBEntityListBase<T, Sige3Database> where T : tblTerminalTPA
  {
    public tblTerminalTPAList( Sige3Database Database )
        : base( Database )
    {

    }
    public void SelectByrefPlano( long refPlano)
    {
      LoadFromSP("tblTerminalTPA_SelectByrefPlano", refPlano);
    }
    public void SelectByPosto( long PostoID)
    {
      LoadFromSP("tblTerminalTPA_clist_SelectByPosto", PostoID);
    }

  }
}
