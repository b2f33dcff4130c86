/*
 * Maps one row of a holiday table that belongs to a holiday profile through refFeriasPerfil and
 * spans Inicio to Fim. It follows the same pattern as the other entities: alphabetical ordinals in
 * InitFromReader, and matching insert and update parameter lists, property names and types. Unlike
 * most of them, the dates pass through GetValidDateTime and the profile id through SetReference
 * before being sent.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFerias : DBEntityBase<Sige3Database>
  {
    public tblFerias(Sige3Database Database)
      : base(Database)
    {
    }

    private long _ID = 0;
    public override long ID { get { return _ID; } set { _ID = value; } }
    /// <summary>
    /// Alias of ID over the same field, so setting either one changes both.
    /// </summary>
    public long FeriasID { get { return _ID; } set { _ID = value; } }

    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

    private DateTime _UPD = new DateTime(1800, 1, 1);
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

    private long _USR = 0;
    public virtual long USR { get { return _USR; } set { _USR = value; } }

    private long _PC = 0;
    public virtual long PC { get { return _PC; } set { _PC = value; } }

    private long _refFeriasPerfil = 0;
    public virtual long refFeriasPerfil { get { return _refFeriasPerfil; } set { _refFeriasPerfil = value; } }

    private string _Nome = "";
    public virtual string Nome { get { return _Nome; } set { _Nome = value; } }

    /// <summary>
    /// Inicio and Fim start at the same fixed early default as UPD until they are set or read.
    /// </summary>
    private DateTime _Inicio = new DateTime(1800, 1, 1);
    public virtual DateTime Inicio { get { return _Inicio; } set { _Inicio = value; } }

    private DateTime _Fim = new DateTime(1800, 1, 1);
    public virtual DateTime Fim { get { return _Fim; } set { _Fim = value; } }

    protected override void FillParametersInsert(List<object> Parameters)
    {
			Parameters.Add((int)deleted);
			// Fim comes before Inicio because parameters follow alphabetical column order, not
			// logical order.
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			// The profile id is passed through SetReference rather than as a raw long, and its
			// result is what the database receives.
			Parameters.Add(SetReference(_refFeriasPerfil));
			Parameters.Add(Database.GetUSR());
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refFeriasPerfil));
			Parameters.Add(Database.GetUSR());
			// The same seven values as insert, then ID to target the row.
			Parameters.Add(ID);
    }

    protected override bool InitFromReader(IMioDataReader dr)
    {
      _deleted = (Deleteds)dr.GetInt32(0);
      _ID = dr.GetInt64(1);
      _Fim = dr.GetDateTime(2);
      _Inicio = dr.GetDateTime(3);
      _Nome = dr.GetString(4);
      _PC = dr.GetInt64(5);
      // Read back as a plain long, with nothing from SetReference applied in reverse.
      _refFeriasPerfil = dr.GetInt64(6);
      _UPD = dr.GetDateTime(7);
      _USR = dr.GetInt64(8);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("deleted");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refFeriasPerfil");
			propriedades.Add("USR");
    }

    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(int));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
    }

		
	}
  
}
