/*
 * Maps one row of a per-account monthly closing table. It links a plan account through refPlano to
 * a monthly closing through refFechoMes, and holds that month's debit, credit and balance plus
 * accumulated totals. InitFromReader loads thirteen columns by alphabetical ordinal; insert,
 * update, FillProperties and FillTypes describe the eleven writable columns in that same order. No
 * amount is computed here: SaldoMes and TotalAcumulado are stored exactly as given.
 */
using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFechoMesConta : DBEntityBase<Sige3Database>
  {
    public tblFechoMesConta(Sige3Database Database)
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

    private Deleteds _deleted = Deleteds.NotDeleted;
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

    private long _refPlano = 0;
    public virtual long refPlano { get { return _refPlano; } set { _refPlano = value; } }

    /// <summary>
    /// Foreign ids default to 0 and are sent as raw longs, without the SetReference helper that
    /// tblFerias uses.
    /// </summary>
    private long _refFechoMes = 0;
    public virtual long refFechoMes { get { return _refFechoMes; } set { _refFechoMes = value; } }

    private decimal _DebitoMes = 0;
    public virtual decimal DebitoMes { get { return _DebitoMes; } set { _DebitoMes = value; } }

    private decimal _CreditoMes = 0;
    public virtual decimal CreditoMes { get { return _CreditoMes; } set { _CreditoMes = value; } }

    private decimal _SaldoMes = 0;
    public virtual decimal SaldoMes { get { return _SaldoMes; } set { _SaldoMes = value; } }

    private decimal _AcumuladoDebito = 0;
    public virtual decimal AcumuladoDebito { get { return _AcumuladoDebito; } set { _AcumuladoDebito = value; } }

    private decimal _AcumuladoCredito = 0;
    public virtual decimal AcumuladoCredito { get { return _AcumuladoCredito; } set { _AcumuladoCredito = value; } }

    private decimal _TotalAcumulado = 0;
    public virtual decimal TotalAcumulado { get { return _TotalAcumulado; } set { _TotalAcumulado = value; } }

    /// <summary>
    /// Eleven values in alphabetical column order: the four money amounts first, then deleted as an
    /// int.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
			Parameters.Add(_AcumuladoCredito);
			Parameters.Add(_AcumuladoDebito);
			Parameters.Add(_CreditoMes);
			Parameters.Add(_DebitoMes);
			Parameters.Add((int)deleted);
			// PC and USR come from Database at save time, so the values held in _PC and _USR are
			// not what gets written.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refFechoMes);
			Parameters.Add(_refPlano);
			Parameters.Add(_SaldoMes);
			Parameters.Add(_TotalAcumulado);
			Parameters.Add(Database.GetUSR());
    }

    protected override void FillParametersUpdate(List<object> Parameters)
    {
			Parameters.Add(_AcumuladoCredito);
			Parameters.Add(_AcumuladoDebito);
			Parameters.Add(_CreditoMes);
			Parameters.Add(_DebitoMes);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refFechoMes);
			Parameters.Add(_refPlano);
			Parameters.Add(_SaldoMes);
			Parameters.Add(_TotalAcumulado);
			Parameters.Add(Database.GetUSR());
			// Update differs from insert only by the trailing ID that selects the row.
			Parameters.Add(ID);
    }

    /// <summary>
    /// Reads thirteen columns, the eleven writable ones plus ID at ordinal 5 and UPD at 11,
    /// interleaved alphabetically; ordinal 9, for example, is SaldoMes.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
      _AcumuladoCredito = dr.GetDecimal(0);
      _AcumuladoDebito = dr.GetDecimal(1);
      _CreditoMes = dr.GetDecimal(2);
      _DebitoMes = dr.GetDecimal(3);
      _deleted = (Deleteds)dr.GetInt32(4);
      _ID = dr.GetInt64(5);
      _PC = dr.GetInt64(6);
      _refFechoMes = dr.GetInt64(7);
      _refPlano = dr.GetInt64(8);
      _SaldoMes = dr.GetDecimal(9);
      _TotalAcumulado = dr.GetDecimal(10);
      _UPD = dr.GetDateTime(11);
      _USR = dr.GetInt64(12);
      return true;
    }

    protected override void FillProperties(List<string> propriedades)
    {
			propriedades.Add("AcumuladoCredito");
			propriedades.Add("AcumuladoDebito");
			propriedades.Add("CreditoMes");
			propriedades.Add("DebitoMes");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refFechoMes");
			propriedades.Add("refPlano");
			propriedades.Add("SaldoMes");
			propriedades.Add("TotalAcumulado");
			propriedades.Add("USR");
    }

    /// <summary>
    /// Index-aligned with FillProperties: positions 0 to 3 are the four decimal amounts, 4 is
    /// deleted as int, and 5 to 7 are the longs PC, refFechoMes and refPlano.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
    }

		
	}
  
}
