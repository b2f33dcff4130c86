/*
 * Maps one row of a cash-closing count table onto an entity. InitFromReader fills the fields from
 * a reader by column ordinal. The two FillParameters methods, FillProperties and FillTypes
 * describe the writable columns to the DBEntityBase base class. Every method lists the columns in
 * the same alphabetical order, so parameters, property names and types line up by position; adding
 * or removing a column means changing all of them in step.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFechoCaixaNumerario : DBEntityBase<Sige3Database>
  {
    public tblFechoCaixaNumerario(Sige3Database Database)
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

    private long _refFechoCaixa = 0;
    public virtual long refFechoCaixa { get { return _refFechoCaixa; } set { _refFechoCaixa = value; } }

    private decimal _Moeda = 0;
    public virtual decimal Moeda { get { return _Moeda; } set { _Moeda = value; } }

    private int _Quantidade = 0;
    public virtual int Quantidade { get { return _Quantidade; } set { _Quantidade = value; } }

    private int _Tipo = 0;
    public virtual int Tipo { get { return _Tipo; } set { _Tipo = value; } }

    protected override void FillParametersInsert(List<object> Parameters)
    {
			// Parameters are matched by position, and the enum goes in as its int value to match
			// the int entry in FillTypes.
			Parameters.Add((int)deleted);
			Parameters.Add(_Moeda);
			// PC and USR are taken from Database at save time, not from the _PC and _USR fields,
			// so values set on those properties are not written.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Quantidade);
			Parameters.Add(_refFechoCaixa);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add((int)deleted);
			Parameters.Add(_Moeda);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Quantidade);
			Parameters.Add(_refFechoCaixa);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// Update sends the same seven values as insert, with ID appended last to select the
			// row.
			Parameters.Add(ID);
    }

    protected override bool InitFromReader(IMioDataReader dr)
    {
      // Reader columns come in alphabetical order and include ID and UPD, which are read but never
      // written; ordinal 2 is Moeda, for example.
      _deleted = (Deleteds)dr.GetInt32(0);
      _ID = dr.GetInt64(1);
      _Moeda = dr.GetDecimal(2);
      _PC = dr.GetInt64(3);
      _Quantidade = dr.GetInt32(4);
      _refFechoCaixa = dr.GetInt64(5);
      _Tipo = dr.GetInt32(6);
      _UPD = dr.GetDateTime(7);
      _USR = dr.GetInt64(8);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("deleted");
			propriedades.Add("Moeda");
			propriedades.Add("PC");
			propriedades.Add("Quantidade");
			propriedades.Add("refFechoCaixa");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
    }

    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(int));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
    }

		
	}
  
}
