/*
 * Maps one row of a holiday profile table, which tblFerias rows point to through refFeriasPerfil.
 * Only deleted and Nome are user data. InitFromReader reads six columns by alphabetical ordinal,
 * and the insert and update lists, FillProperties and FillTypes cover the four writable ones in
 * the same order.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFeriasPerfil : DBEntityBase<Sige3Database>
  {
    public tblFeriasPerfil(Sige3Database Database)
      : base(Database)
    {
    }

    private long _ID = 0;
    public override long ID { get { return _ID; } set { _ID = value; } }
    /// <summary>
    /// Alias of ID that shares _ID.
    /// </summary>
    public long FeriasPerfilID { get { return _ID; } set { _ID = value; } }

    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

    private DateTime _UPD = new DateTime(1800, 1, 1);
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

    private long _USR = 0;
    public virtual long USR { get { return _USR; } set { _USR = value; } }

    private long _PC = 0;
    public virtual long PC { get { return _PC; } set { _PC = value; } }

    private string _Nome = "";
    public virtual string Nome { get { return _Nome; } set { _Nome = value; } }

    protected override void FillParametersInsert(List<object> Parameters)
    {
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			// PC and USR are filled from Database at save time instead of from the fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			// The only difference from insert is ID, appended to identify the row.
			Parameters.Add(ID);
    }

    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32(0);
      _ID = dr.GetInt64(1);
      _Nome = dr.GetString(2);
      _PC = dr.GetInt64(3);
      _UPD = dr.GetDateTime(4);
      _USR = dr.GetInt64(5);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
    }

    /// <summary>
    /// Parallel to FillProperties: deleted as int, Nome as string, PC and USR as long.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
    }

		
	}
  
}
