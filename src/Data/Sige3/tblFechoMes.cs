/*
 * Maps one row of a monthly closing table, keyed by Ano and Mes, holding month and accumulated
 * debit and credit totals. InitFromReader reads twelve columns by ordinal in alphabetical order.
 * The insert and update parameters, FillProperties and FillTypes cover the ten writable columns in
 * that same order, so their entries match by position. ID and UPD are only read; PC and USR are
 * read back but written from Database.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFechoMes : DBEntityBase<Sige3Database>
  {
    public tblFechoMes(Sige3Database Database)
      : base(Database)
    {
    }

    private long _ID = 0;
    public override long ID { get { return _ID; } set { _ID = value; } }

    private DateTime _UPD = new DateTime(1800, 1, 1);
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

    private long _USR = 0;
    public virtual long USR { get { return _USR; } set { _USR = value; } }

    private long _PC = 0;
    public virtual long PC { get { return _PC; } set { _PC = value; } }

    /// <summary>
    /// Starts as NotDeleted; it is read and written as an int, so only the enum's numeric value
    /// crosses to the database.
    /// </summary>
    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

    private string _Nome = "";
    public virtual string Nome { get { return _Nome; } set { _Nome = value; } }

    private decimal _ValorDebitoMes = 0;
    public virtual decimal ValorDebitoMes { get { return _ValorDebitoMes; } set { _ValorDebitoMes = value; } }

    private decimal _ValorCreditoMes = 0;
    public virtual decimal ValorCreditoMes { get { return _ValorCreditoMes; } set { _ValorCreditoMes = value; } }

    private decimal _AcumuladoDebito = 0;
    public virtual decimal AcumuladoDebito { get { return _AcumuladoDebito; } set { _AcumuladoDebito = value; } }

    private decimal _AcumuladoCredito = 0;
    public virtual decimal AcumuladoCredito { get { return _AcumuladoCredito; } set { _AcumuladoCredito = value; } }

    /// <summary>
    /// Ano and Mes are plain ints with no range check here; both default to zero before a read.
    /// </summary>
    private int _Ano = 0;
    public virtual int Ano { get { return _Ano; } set { _Ano = value; } }

    private int _Mes = 0;
    public virtual int Mes { get { return _Mes; } set { _Mes = value; } }

    protected override void FillParametersInsert(List<object> Parameters)
    {
			Parameters.Add(_AcumuladoCredito);
			Parameters.Add(_AcumuladoDebito);
			Parameters.Add(_Ano);
			Parameters.Add((int)deleted);
			Parameters.Add(_Mes);
			Parameters.Add(_Nome);
			// The PC and USR sent are Database's current values at save time, not the _PC and _USR
			// fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValorCreditoMes);
			Parameters.Add(_ValorDebitoMes);
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add(_AcumuladoCredito);
			Parameters.Add(_AcumuladoDebito);
			Parameters.Add(_Ano);
			Parameters.Add((int)deleted);
			Parameters.Add(_Mes);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValorCreditoMes);
			Parameters.Add(_ValorDebitoMes);
			// ID goes last: the update list is the insert list plus the key, eleven values in all.
			Parameters.Add(ID);
    }

    /// <summary>
    /// Ordinals are fixed, so the row must come back in this alphabetical column order, e.g.
    /// ordinal 4 is ID and ordinal 6 is Nome; a shifted column would assign the wrong field or fail
    /// the typed getter. Always returns true.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _AcumuladoCredito = dr.GetDecimal(0);
      _AcumuladoDebito = dr.GetDecimal(1);
      _Ano = dr.GetInt32(2);
      _deleted = (Deleteds)dr.GetInt32(3);
      _ID = dr.GetInt64(4);
      _Mes = dr.GetInt32(5);
      _Nome = dr.GetString(6);
      _PC = dr.GetInt64(7);
      _UPD = dr.GetDateTime(8);
      _USR = dr.GetInt64(9);
      _ValorCreditoMes = dr.GetDecimal(10);
      _ValorDebitoMes = dr.GetDecimal(11);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("AcumuladoCredito");
			propriedades.Add("AcumuladoDebito");
			propriedades.Add("Ano");
			propriedades.Add("deleted");
			propriedades.Add("Mes");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
			propriedades.Add("ValorCreditoMes");
			propriedades.Add("ValorDebitoMes");
    }

    /// <summary>
    /// Types pair by index with FillProperties: index 5 is Nome, a string, and the enum deleted at
    /// index 3 is listed as int.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
    }

		
	}
  
}
