/*
 * Defines an abstract read-side record over Sige3Database and a DBViewBase-derived list that loads
 * it for a date range. The record holds a day, a refeitorio reference, three ementa references, a
 * title, a MISI value and several period and product fields. It derives from DBEBase and maps only
 * reading: it has no ID, deleted or audit fields, and no parameter lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
public abstract class tblRefeicaoInfo : DBEBase<Sige3Database>
{
  private DateTime _Dia=new DateTime(1800,1,1);
  private long _refRefeitorio=0;
  private long _refEmentaPrato1=0;
  private long _refEmentaSopa=0;
  private long _refEmentaSobremesa=0;
  private string _Titulo="";
  private int _PeriodoID=0;
  private int _MISI=0;
  private string _ProdutoExternalID="";
  private string _PeriodoExternalID="";
  private int _PeriodoTipo=0;

  public tblRefeicaoInfo(Sige3Database Database):base(Database)
  {
  }
  public virtual DateTime Dia
  {
    get { return _Dia; }
    set { _Dia = value;}
  }
  public virtual long refRefeitorio
  {
    get { return _refRefeitorio; }
    set { _refRefeitorio = value;}
  }
  public virtual long refEmentaPrato1
  {
    get { return _refEmentaPrato1; }
    set { _refEmentaPrato1 = value;}
  }
  public virtual long refEmentaSopa
  {
    get { return _refEmentaSopa; }
    set { _refEmentaSopa = value;}
  }
  public virtual long refEmentaSobremesa
  {
    get { return _refEmentaSobremesa; }
    set { _refEmentaSobremesa = value;}
  }
  public virtual string Titulo
  {
    get { return _Titulo; }
    set { _Titulo = value;}
  }
  public virtual int PeriodoID
  {
    get { return _PeriodoID; }
    set { _PeriodoID = value;}
  }
  public virtual int MISI
  {
    get { return _MISI; }
    set { _MISI = value;}
  }
  public virtual string ProdutoExternalID
  {
    get { return _ProdutoExternalID; }
    set { _ProdutoExternalID = value;}
  }
  public virtual string PeriodoExternalID
  {
    get { return _PeriodoExternalID; }
    set { _PeriodoExternalID = value;}
  }
  public virtual int PeriodoTipo
  {
    get { return _PeriodoTipo; }
    set { _PeriodoTipo = value;}
  }

  /// <summary>
  /// Reads 11 columns by ordinal in field declaration order, from Dia at 0 to PeriodoTipo at 10.
  /// This is not the alphabetical order FillProperties uses, so a change in the procedure's column
  /// order must be made here separately from the name list.
  /// </summary>
  protected override bool InitFromReader(IMioDataReader dr)
  {
	_Dia = dr.GetDateTime(0);
	_refRefeitorio = dr.GetInt64(1);
	_refEmentaPrato1 = dr.GetInt64(2);
	_refEmentaSopa = dr.GetInt64(3);
	_refEmentaSobremesa = dr.GetInt64(4);
	_Titulo = dr.GetString(5);
	_PeriodoID = dr.GetInt32(6);
	_MISI = dr.GetInt32(7);
	_ProdutoExternalID = dr.GetString(8);
	_PeriodoExternalID = dr.GetString(9);
	_PeriodoTipo = dr.GetInt32(10);
    return true;
  }
  /// <summary>
  /// These names are alphabetical and matched index-for-index by FillTypes. For example, index 1 is
  /// MISI as int, index 6 is refEmentaPrato1 as long, and index 10 is Titulo as string.
  /// </summary>
  protected override void FillProperties(List<string> propriedades)
  {
    propriedades.Add("Dia");
    propriedades.Add("MISI");
    propriedades.Add("PeriodoExternalID");
    propriedades.Add("PeriodoID");
    propriedades.Add("PeriodoTipo");
    propriedades.Add("ProdutoExternalID");
    propriedades.Add("refEmentaPrato1");
    propriedades.Add("refEmentaSobremesa");
    propriedades.Add("refEmentaSopa");
    propriedades.Add("refRefeitorio");
    propriedades.Add("Titulo");
  }
  protected override void FillTypes(List<Type> tipos)
  {
    tipos.Add(typeof(DateTime));
    tipos.Add(typeof(int));
    tipos.Add(typeof(string));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(string));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(long));
    tipos.Add(typeof(string));
  }
}

	[Serializable]
public abstract class tblRefeicaoInfoList<T> : DBViewBase<T,Sige3Database> where T : tblRefeicaoInfo
{
 	public tblRefeicaoInfoList(Sige3Database Database):base(Database)
	{}
	
  /// <summary>
  /// Sends datainicial then datafinal. Whether the bounds are inclusive is up to the procedure.
  /// </summary>
  public void SelectByDatas(DateTime datainicial, DateTime datafinal)
  {
    LoadFromSP("tblRefeicaoInfo_clist_SelectByDatas", new object[]{datainicial, datafinal});
  }
}
}
