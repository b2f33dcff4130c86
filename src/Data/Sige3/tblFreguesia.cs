/*
 * Maps one row of a parish table tied to a municipality and a district by refConcelho and
 * refDistrito, with a description and a legacy numeric code. As in the other entities,
 * InitFromReader reads by alphabetical ordinal. The insert and update lists, property names and
 * types cover the seven writable columns in matching order, and ID and UPD are only read back.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFreguesia : DBEntityBase<Sige3Database>
  {
    public tblFreguesia(Sige3Database Database)
      : base(Database)
    {
    }

    private long _ID = 0;
    public override long ID { get { return _ID; } set { _ID = value; } }
    /// <summary>
    /// Alias of ID on the same backing field.
    /// </summary>
    public long FreguesiaID { get { return _ID; } set { _ID = value; } }

    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

    /// <summary>
    /// Both parent ids are stored independently as raw longs and default to 0.
    /// </summary>
    private long _refConcelho = 0;
    public virtual long refConcelho { get { return _refConcelho; } set { _refConcelho = value; } }

    private long _refDistrito = 0;
    public virtual long refDistrito { get { return _refDistrito; } set { _refDistrito = value; } }

    private string _Descricao = "";
    public virtual string Descricao { get { return _Descricao; } set { _Descricao = value; } }

    /// <summary>
    /// Listed first in every method because its name sorts ahead of deleted in the column order.
    /// </summary>
    private long _Codigo_Freguesia_Antiga = 0;
    public virtual long Codigo_Freguesia_Antiga { get { return _Codigo_Freguesia_Antiga; } set { _Codigo_Freguesia_Antiga = value; } }

    private DateTime _UPD = new DateTime(1800, 1, 1);
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

    private long _USR = 0;
    public virtual long USR { get { return _USR; } set { _USR = value; } }

    private long _PC = 0;
    public virtual long PC { get { return _PC; } set { _PC = value; } }

    protected override void FillParametersInsert(List<object> Parameters)
    {
			Parameters.Add(_Codigo_Freguesia_Antiga);
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			// PC and USR come from Database at save time, not from _PC and _USR.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refConcelho);
			Parameters.Add(_refDistrito);
			Parameters.Add(Database.GetUSR());
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add(_Codigo_Freguesia_Antiga);
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refConcelho);
			Parameters.Add(_refDistrito);
			Parameters.Add(Database.GetUSR());
			// ID is added after the seven insert values to select the row for update.
			Parameters.Add(ID);
    }

    /// <summary>
    /// Column 0 is the legacy code, and ID sits at ordinal 3 between Descricao and PC, following
    /// the alphabetical order.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _Codigo_Freguesia_Antiga = dr.GetInt64(0);
      _deleted = (Deleteds)dr.GetInt32(1);
      _Descricao = dr.GetString(2);
      _ID = dr.GetInt64(3);
      _PC = dr.GetInt64(4);
      _refConcelho = dr.GetInt64(5);
      _refDistrito = dr.GetInt64(6);
      _UPD = dr.GetDateTime(7);
      _USR = dr.GetInt64(8);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("Codigo_Freguesia_Antiga");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("PC");
			propriedades.Add("refConcelho");
			propriedades.Add("refDistrito");
			propriedades.Add("USR");
    }

    /// <summary>
    /// Index 0 is long for the legacy code; index 1 is int for the deleted enum.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
    }

		
	}
  
}
