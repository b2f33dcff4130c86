/*
 * Defines an abstract history entity over Sige3Database and an abstract list that loads such rows
 * through stored procedures. The entity holds a dated record with a card number, a quantity, a
 * type, an origin, an IsMulta flag and eight long ref fields. As in the other entity classes,
 * FillProperties, FillTypes and the insert and update parameter lists are parallel and
 * alphabetical by name, and InitFromReader also reads ID and UPD. Data is passed through
 * GetValidDateTime and each ref field through SetReference before binding. The procedure therefore
 * receives what those base helpers return, not the raw field, while reading stores column values
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
public abstract class tblRefeicaoHistorico : DBEntityBase<Sige3Database>
{
  private long _ID=0;
  private Deleteds _deleted=0;
  private DateTime _UPD=new DateTime(1800,1,1);
  private long _USR=0;
  private long _PC=0;
  /// <summary>
  /// The eight ref fields default to 0. They reach the database only through SetReference in the
  /// two parameter lists.
  /// </summary>
  private long _refDocumentoLinha=0;
  /// <summary>
  /// Data defaults to the same placeholder DateTime as UPD. Data is sent through GetValidDateTime,
  /// whereas UPD is never sent.
  /// </summary>
  private DateTime _Data=new DateTime(1800,1,1);
  private int _Tipo=0;
  private long _refRefeitorio=0;
  private long _refRefeicao=0;
  private long _refEscalao=0;
  private long _refCiclo=0;
  private long _refProduto=0;
  private int _Quantidade=0;
  private bool _IsMulta=false;
  private int _Origem=0;
  private long _CardNumber=0;
  private long _refOperador=0;
  private long _refPosto=0;

  public tblRefeicaoHistorico(Sige3Database Database):base(Database)
  {
  }
  public override long ID
  {
    get { return _ID; }
    set { _ID = value;}
  }

	public override Deleteds deleted
	{
		get { return _deleted; }
		set { _deleted = value;}
	}
	public virtual DateTime UPD
	{
		get { return _UPD; }
		set { _UPD = value;}
	}
	public virtual long USR
	{
		get { return _USR; }
		set { _USR = value;}
	}
	public virtual long PC
	{
		get { return _PC; }
		set { _PC = value;}
	}
  public virtual long refDocumentoLinha
  {
    get { return _refDocumentoLinha; }
    set { _refDocumentoLinha = value;}
  }
  public virtual DateTime Data
  {
    get { return _Data; }
    set { _Data = value;}
  }
  public virtual int Tipo
  {
    get { return _Tipo; }
    set { _Tipo = value;}
  }
  public virtual long refRefeitorio
  {
    get { return _refRefeitorio; }
    set { _refRefeitorio = value;}
  }
  public virtual long refRefeicao
  {
    get { return _refRefeicao; }
    set { _refRefeicao = value;}
  }
  public virtual long refEscalao
  {
    get { return _refEscalao; }
    set { _refEscalao = value;}
  }
  public virtual long refCiclo
  {
    get { return _refCiclo; }
    set { _refCiclo = value;}
  }
  public virtual long refProduto
  {
    get { return _refProduto; }
    set { _refProduto = value;}
  }
  public virtual int Quantidade
  {
    get { return _Quantidade; }
    set { _Quantidade = value;}
  }
  public virtual bool IsMulta
  {
    get { return _IsMulta; }
    set { _IsMulta = value;}
  }
  public virtual int Origem
  {
    get { return _Origem; }
    set { _Origem = value;}
  }
  public virtual long CardNumber
  {
    get { return _CardNumber; }
    set { _CardNumber = value;}
  }
  public virtual long refOperador
  {
    get { return _refOperador; }
    set { _refOperador = value;}
  }
  public virtual long refPosto
  {
    get { return _refPosto; }
    set { _refPosto = value;}
  }
  /// <summary>
  /// Pushes 17 values in FillProperties order, from CardNumber at index 0 to USR at index 16. PC
  /// and USR are taken from Database at call time instead of from the fields.
  /// </summary>
  protected override void FillParametersInsert(List<object> Parameters)
  {
  	Parameters.Add(_CardNumber);
  	Parameters.Add(GetValidDateTime(_Data));
  	Parameters.Add((int)deleted);
  	Parameters.Add(_IsMulta);
  	Parameters.Add(_Origem);
  	Parameters.Add(Database.GetPC());
  	Parameters.Add(_Quantidade);
  	// The eight references appear in alphabetical order (refCiclo, refDocumentoLinha, refEscalao,
  	// refOperador, refPosto, refProduto, refRefeicao, refRefeitorio), not in field declaration
  	// order, and must stay that way to match FillProperties.
  	Parameters.Add(SetReference(_refCiclo));
  	Parameters.Add(SetReference(_refDocumentoLinha));
  	Parameters.Add(SetReference(_refEscalao));
  	Parameters.Add(SetReference(_refOperador));
  	Parameters.Add(SetReference(_refPosto));
  	Parameters.Add(SetReference(_refProduto));
  	Parameters.Add(SetReference(_refRefeicao));
  	Parameters.Add(SetReference(_refRefeitorio));
  	Parameters.Add(_Tipo);
  	Parameters.Add(Database.GetUSR());
  }

  /// <summary>
  /// Pushes the same 17 values as the insert list, with ID appended as the 18th and final argument.
  /// </summary>
  protected override void FillParametersUpdate(List<object> Parameters)
  {
  	Parameters.Add(_CardNumber);
  	Parameters.Add(GetValidDateTime(_Data));
  	Parameters.Add((int)deleted);
  	Parameters.Add(_IsMulta);
  	Parameters.Add(_Origem);
  	Parameters.Add(Database.GetPC());
  	Parameters.Add(_Quantidade);
  	Parameters.Add(SetReference(_refCiclo));
  	Parameters.Add(SetReference(_refDocumentoLinha));
  	Parameters.Add(SetReference(_refEscalao));
  	Parameters.Add(SetReference(_refOperador));
  	Parameters.Add(SetReference(_refPosto));
  	Parameters.Add(SetReference(_refProduto));
  	Parameters.Add(SetReference(_refRefeicao));
  	Parameters.Add(SetReference(_refRefeitorio));
  	Parameters.Add(_Tipo);
  	Parameters.Add(Database.GetUSR());
  	Parameters.Add(ID);
  }


  /// <summary>
  /// Reads 19 columns by ordinal: the 17 listed names plus ID at 3 and UPD at 17, all in
  /// alphabetical order. For example, refCiclo is column 8 and refRefeitorio is column 15. Values
  /// are stored as read, without the SetReference or GetValidDateTime step used on writes. Always
  /// returns true.
  /// </summary>
  protected override bool InitFromReader(IMioDataReader dr)
  {
	_CardNumber = dr.GetInt64(0);
	_Data = dr.GetDateTime(1);
	_deleted = (Deleteds)dr.GetInt32(2);
	_ID = dr.GetInt64(3);
	_IsMulta = dr.GetBoolean(4);
	_Origem = dr.GetInt32(5);
	_PC = dr.GetInt64(6);
	_Quantidade = dr.GetInt32(7);
	_refCiclo = dr.GetInt64(8);
	_refDocumentoLinha = dr.GetInt64(9);
	_refEscalao = dr.GetInt64(10);
	_refOperador = dr.GetInt64(11);
	_refPosto = dr.GetInt64(12);
	_refProduto = dr.GetInt64(13);
	_refRefeicao = dr.GetInt64(14);
	_refRefeitorio = dr.GetInt64(15);
	_Tipo = dr.GetInt32(16);
	_UPD = dr.GetDateTime(17);
	_USR = dr.GetInt64(18);
    return true;
  }
  protected override void FillProperties(List<string> propriedades)
  {
    propriedades.Add("CardNumber");
    propriedades.Add("Data");
    propriedades.Add("deleted");
    propriedades.Add("IsMulta");
    propriedades.Add("Origem");
    propriedades.Add("PC");
    propriedades.Add("Quantidade");
    propriedades.Add("refCiclo");
    propriedades.Add("refDocumentoLinha");
    propriedades.Add("refEscalao");
    propriedades.Add("refOperador");
    propriedades.Add("refPosto");
    propriedades.Add("refProduto");
    propriedades.Add("refRefeicao");
    propriedades.Add("refRefeitorio");
    propriedades.Add("Tipo");
    propriedades.Add("USR");
  }
  /// <summary>
  /// Indexes pair with FillProperties: 0 is the CardNumber long, 1 the Data DateTime, 2 the deleted
  /// int, 7 to 14 the eight ref longs, and 16 the USR long.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    tipos.Add(typeof(long));
    tipos.Add(typeof(DateTime));
    tipos.Add(typeof(int));
    tipos.Add(typeof(bool));
    tipos.Add(typeof(int));
    tipos.Add(typeof(long));
    tipos.Add(typeof(int));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(int));
    tipos.Add(typeof(long));
  }
}

	[Serializable]
public abstract class tblRefeicaoHistoricoList<T> : DBEntityListBase<T,Sige3Database> where T : tblRefeicaoHistorico
{
 	public tblRefeicaoHistoricoList(Sige3Database Database):base(Database)
	{}
	
  public void SelectByrefDocumentoLinha(long refDocumentoLinha)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefDocumentoLinha", new object[]{refDocumentoLinha});
  }
  public void SelectByrefRefeitorio(long refRefeitorio)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefRefeitorio", new object[]{refRefeitorio});
  }
  public void SelectByrefRefeicao(long refRefeicao)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefRefeicao", new object[]{refRefeicao});
  }
  public void SelectByrefEscalao(long refEscalao)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefEscalao", new object[]{refEscalao});
  }
  public void SelectByrefCiclo(long refCiclo)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefCiclo", new object[]{refCiclo});
  }
  public void SelectByrefProduto(long refProduto)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefProduto", new object[]{refProduto});
  }
  public void SelectByrefOperador(long refOperador)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefOperador", new object[]{refOperador});
  }
  public void SelectByrefPosto(long refPosto)
  {
    LoadFromSP("tblRefeicaoHistorico_SelectByrefPosto", new object[]{refPosto});
  }
  /// <summary>
  /// Sends only the date; the procedure decides how "after" compares to it.
  /// </summary>
  public void SelectConsumosAfterDate(DateTime data)
  {
    LoadFromSP("tblRefeicaoHistorico_clist_SelectConsumosAfterDate", new object[]{data});
  }
  /// <summary>
  /// Arguments go in the order utilizadorID, data, periodoID, produtoID. These are filters handed
  /// to the procedure, not fields of the entity.
  /// </summary>
  public void SelectRowByConsumos(long utilizadorID, DateTime data, long periodoID, long produtoID)
  {
    LoadFromSP("tblRefeicaoHistorico_clist_SelectRowByConsumos", new object[]{utilizadorID, data, periodoID, produtoID});
  }
  /// <summary>
  /// Has the same name and signature as a method on tblRefeicaoList, but calls the
  /// tblRefeicaoHistorico procedure, so the rows loaded are history entities.
  /// </summary>
  public void SelectRowByUtilizadorRefeicaoParaAnular(long utid, int tipo)
  {
    LoadFromSP("tblRefeicaoHistorico_clist_SelectRowByUtilizadorRefeicaoParaAnular", new object[]{utid, tipo});
  }
}
}
