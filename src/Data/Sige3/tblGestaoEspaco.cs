/*
 * Maps one row of a space-management table that links an access location (refAcessoLocal) to a
 * post (refPosto) with an integer Tipo. InitFromReader reads eight columns by alphabetical
 * ordinal. The insert and update lists, FillProperties and FillTypes cover the six writable ones
 * in matching order, and update adds ID last. PC and USR are taken from Database when saving.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblGestaoEspaco : DBEntityBase<Sige3Database>
  {
    public tblGestaoEspaco(Sige3Database Database)
      : base(Database)
    {
    }

    private long _ID = 0;
    public override long ID { get { return _ID; } set { _ID = value; } }

    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

    private DateTime _UPD = new DateTime(1800, 1, 1);
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

    private long _USR = 0;
    public virtual long USR { get { return _USR; } set { _USR = value; } }

    private long _PC = 0;
    public virtual long PC { get { return _PC; } set { _PC = value; } }

    private long _refAcessoLocal = 0;
    public virtual long refAcessoLocal { get { return _refAcessoLocal; } set { _refAcessoLocal = value; } }

    private long _refPosto = 0;
    public virtual long refPosto { get { return _refPosto; } set { _refPosto = value; } }

    /// <summary>
    /// Tipo is an unconstrained int with no enum or range check here, and it defaults to 0.
    /// </summary>
    private int _Tipo = 0;
    public virtual int Tipo { get { return _Tipo; } set { _Tipo = value; } }

    protected override void FillParametersInsert(List<object> Parameters)
    {
			// Six values in alphabetical column order; deleted is sent as its int value.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(_refPosto);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(_refPosto);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// The trailing ID tells the update which row to change.
			Parameters.Add(ID);
    }

    /// <summary>
    /// Ordinals run deleted, ID, PC, refAcessoLocal, refPosto, Tipo, UPD, USR from 0 to 7; a
    /// reordered result set would assign the wrong fields.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32(0);
      _ID = dr.GetInt64(1);
      _PC = dr.GetInt64(2);
      _refAcessoLocal = dr.GetInt64(3);
      _refPosto = dr.GetInt64(4);
      _Tipo = dr.GetInt32(5);
      _UPD = dr.GetDateTime(6);
      _USR = dr.GetInt64(7);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("refPosto");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
    }

    /// <summary>
    /// Matches FillProperties by index: refAcessoLocal and refPosto at 2 and 3 are long, and Tipo
    /// at 4 is int.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
    }

		
	}
  
}
