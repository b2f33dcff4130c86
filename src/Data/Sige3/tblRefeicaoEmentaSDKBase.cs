/*
 * Defines an abstract entity over Sige3Database and an abstract list type that loads such entities
 * through stored procedures. The entity holds a title, a type, fourteen integer Cat fields, a
 * SemInformacao flag, a KCal value, and the deleted, UPD, USR, PC and ExternaliD fields. Its four
 * write-side overrides are parallel lists: FillProperties names the columns, FillTypes gives the
 * type at each matching index, and the insert and update parameter lists push values in that same
 * order, so all four must be changed together. Every list is alphabetical by name, ignoring case,
 * which is why Cat10 to Cat14 follow Cat1 and come before Cat2. InitFromReader reads a wider
 * result set that also carries ID and UPD.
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
public abstract class tblRefeicaoEmenta : DBEntityBase<Sige3Database>
{
  /// <summary>
  /// The key stays 0 until the setter or InitFromReader (column 16) assigns it. It is not among the
  /// insert values and is only appended as the last update value.
  /// </summary>
  private long _ID=0;
  private int _Tipo=0;
  private string _Titulo="";
  private int _Cat1=0;
  private int _Cat2=0;
  private int _Cat3=0;
  private int _Cat4=0;
  private int _Cat5=0;
  private int _Cat6=0;
  private int _Cat7=0;
  private int _Cat8=0;
  private int _Cat9=0;
  private int _Cat10=0;
  private int _Cat11=0;
  private int _Cat12=0;
  private int _Cat13=0;
  private int _Cat14=0;
  private bool _SemInformacao=false;
  private int _KCal=0;
  /// <summary>
  /// Written as (int)deleted and read back with a cast from GetInt32. The Deleteds enum values must
  /// therefore stay equal to the stored integers.
  /// </summary>
  private Deleteds _deleted=0;
  /// <summary>
  /// UPD starts at a fixed placeholder DateTime and changes only through its setter or
  /// InitFromReader (column 22). It is never part of the insert or update values.
  /// </summary>
  private DateTime _UPD=new DateTime(1800,1,1);
  private long _USR=0;
  private long _PC=0;
  private string _ExternaliD="";

  public tblRefeicaoEmenta(Sige3Database Database):base(Database)
  {
  }
  public override long ID
  {
    get { return _ID; }
    set { _ID = value;}
  }
  public virtual int Tipo
  {
    get { return _Tipo; }
    set { _Tipo = value;}
  }
  public virtual string Titulo
  {
    get { return _Titulo; }
    set { _Titulo = value;}
  }
  public virtual int Cat1
  {
    get { return _Cat1; }
    set { _Cat1 = value;}
  }
  public virtual int Cat2
  {
    get { return _Cat2; }
    set { _Cat2 = value;}
  }
  public virtual int Cat3
  {
    get { return _Cat3; }
    set { _Cat3 = value;}
  }
  public virtual int Cat4
  {
    get { return _Cat4; }
    set { _Cat4 = value;}
  }
  public virtual int Cat5
  {
    get { return _Cat5; }
    set { _Cat5 = value;}
  }
  public virtual int Cat6
  {
    get { return _Cat6; }
    set { _Cat6 = value;}
  }
  public virtual int Cat7
  {
    get { return _Cat7; }
    set { _Cat7 = value;}
  }
  public virtual int Cat8
  {
    get { return _Cat8; }
    set { _Cat8 = value;}
  }
  public virtual int Cat9
  {
    get { return _Cat9; }
    set { _Cat9 = value;}
  }
  public virtual int Cat10
  {
    get { return _Cat10; }
    set { _Cat10 = value;}
  }
  public virtual int Cat11
  {
    get { return _Cat11; }
    set { _Cat11 = value;}
  }
  public virtual int Cat12
  {
    get { return _Cat12; }
    set { _Cat12 = value;}
  }
  public virtual int Cat13
  {
    get { return _Cat13; }
    set { _Cat13 = value;}
  }
  public virtual int Cat14
  {
    get { return _Cat14; }
    set { _Cat14 = value;}
  }
  public virtual bool SemInformacao
  {
    get { return _SemInformacao; }
    set { _SemInformacao = value;}
  }
  public virtual int KCal
  {
    get { return _KCal; }
    set { _KCal = value;}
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
	public virtual string ExternaliD
	{
		get { return _ExternaliD; }
		set { _ExternaliD = value;}
	}
  /// <summary>
  /// Pushes 22 positional values in FillProperties order, from Cat1 at index 0 to USR at index 21.
  /// PC and USR come from Database.GetPC() and Database.GetUSR() at call time, not from _PC and
  /// _USR, so setting those properties does not change what is written.
  /// </summary>
  protected override void FillParametersInsert(List<object> Parameters)
  {
  	Parameters.Add(_Cat1);
  	Parameters.Add(_Cat10);
  	Parameters.Add(_Cat11);
  	Parameters.Add(_Cat12);
  	Parameters.Add(_Cat13);
  	Parameters.Add(_Cat14);
  	Parameters.Add(_Cat2);
  	Parameters.Add(_Cat3);
  	Parameters.Add(_Cat4);
  	Parameters.Add(_Cat5);
  	Parameters.Add(_Cat6);
  	Parameters.Add(_Cat7);
  	Parameters.Add(_Cat8);
  	Parameters.Add(_Cat9);
  	Parameters.Add((int)deleted);
  	Parameters.Add(_ExternaliD);
  	Parameters.Add(_KCal);
  	Parameters.Add(Database.GetPC());
  	Parameters.Add(_SemInformacao);
  	Parameters.Add(_Tipo);
  	Parameters.Add(_Titulo);
  	Parameters.Add(Database.GetUSR());
  }

  /// <summary>
  /// Pushes the same 22 values as the insert list, then ID as the 23rd and last argument. ID is
  /// sent as it stands, 0 included.
  /// </summary>
  protected override void FillParametersUpdate(List<object> Parameters)
  {
  	Parameters.Add(_Cat1);
  	Parameters.Add(_Cat10);
  	Parameters.Add(_Cat11);
  	Parameters.Add(_Cat12);
  	Parameters.Add(_Cat13);
  	Parameters.Add(_Cat14);
  	Parameters.Add(_Cat2);
  	Parameters.Add(_Cat3);
  	Parameters.Add(_Cat4);
  	Parameters.Add(_Cat5);
  	Parameters.Add(_Cat6);
  	Parameters.Add(_Cat7);
  	Parameters.Add(_Cat8);
  	Parameters.Add(_Cat9);
  	Parameters.Add((int)deleted);
  	Parameters.Add(_ExternaliD);
  	Parameters.Add(_KCal);
  	Parameters.Add(Database.GetPC());
  	Parameters.Add(_SemInformacao);
  	Parameters.Add(_Tipo);
  	Parameters.Add(_Titulo);
  	Parameters.Add(Database.GetUSR());
  	Parameters.Add(ID);
  }


  /// <summary>
  /// Reads 24 columns by ordinal in the same alphabetical order: the 22 listed names plus ID at 16
  /// and UPD at 22. A procedure that returns columns in another order would fill the wrong fields.
  /// Always returns true.
  /// </summary>
  protected override bool InitFromReader(IMioDataReader dr)
  {
	_Cat1 = dr.GetInt32(0);
	_Cat10 = dr.GetInt32(1);
	_Cat11 = dr.GetInt32(2);
	_Cat12 = dr.GetInt32(3);
	_Cat13 = dr.GetInt32(4);
	_Cat14 = dr.GetInt32(5);
	_Cat2 = dr.GetInt32(6);
	_Cat3 = dr.GetInt32(7);
	_Cat4 = dr.GetInt32(8);
	_Cat5 = dr.GetInt32(9);
	_Cat6 = dr.GetInt32(10);
	_Cat7 = dr.GetInt32(11);
	_Cat8 = dr.GetInt32(12);
	_Cat9 = dr.GetInt32(13);
	_deleted = (Deleteds)dr.GetInt32(14);
	_ExternaliD = dr.GetString(15);
	_ID = dr.GetInt64(16);
	_KCal = dr.GetInt32(17);
	_PC = dr.GetInt64(18);
	_SemInformacao = dr.GetBoolean(19);
	_Tipo = dr.GetInt32(20);
	_Titulo = dr.GetString(21);
	_UPD = dr.GetDateTime(22);
	_USR = dr.GetInt64(23);
    return true;
  }
  /// <summary>
  /// These strings must match the property names exactly and stay aligned index-for-index with
  /// FillTypes and both parameter lists.
  /// </summary>
  protected override void FillProperties(List<string> propriedades)
  {
    propriedades.Add("Cat1");
    propriedades.Add("Cat10");
    propriedades.Add("Cat11");
    propriedades.Add("Cat12");
    propriedades.Add("Cat13");
    propriedades.Add("Cat14");
    propriedades.Add("Cat2");
    propriedades.Add("Cat3");
    propriedades.Add("Cat4");
    propriedades.Add("Cat5");
    propriedades.Add("Cat6");
    propriedades.Add("Cat7");
    propriedades.Add("Cat8");
    propriedades.Add("Cat9");
    propriedades.Add("deleted");
    propriedades.Add("ExternaliD");
    propriedades.Add("KCal");
    propriedades.Add("PC");
    propriedades.Add("SemInformacao");
    propriedades.Add("Tipo");
    propriedades.Add("Titulo");
    propriedades.Add("USR");
  }
  /// <summary>
  /// Index 14 is int because deleted is stored as the enum's integer value. Index 15 is the
  /// ExternaliD string, and index 17 is the long for PC.
  /// </summary>
  protected override void FillTypes(List<Type> tipos)
  {
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(int));
    tipos.Add(typeof(string));
    tipos.Add(typeof(int));
    tipos.Add(typeof(long));
    tipos.Add(typeof(bool));
    tipos.Add(typeof(int));
    tipos.Add(typeof(string));
    tipos.Add(typeof(long));
  }
}

	[Serializable]
public abstract class tblRefeicaoEmentaList<T> : DBEntityListBase<T,Sige3Database> where T : tblRefeicaoEmenta
{
 	public tblRefeicaoEmentaList(Sige3Database Database):base(Database)
	{}
	
  public void SelectByTitulo(string Titulo)
  {
    LoadFromSP("tblRefeicaoEmenta_clist_SelectByTitulo", new object[]{Titulo});
  }
  /// <summary>
  /// agendaid has no matching field on the entity; it is only forwarded as the procedure's single
  /// argument.
  /// </summary>
  public void SelectRowByAgenda(long agendaid)
  {
    LoadFromSP("tblRefeicaoEmenta_clist_SelectRowByAgenda", new object[]{agendaid});
  }
  public void SelectRowByTipo(int tipo)
  {
    LoadFromSP("tblRefeicaoEmenta_clist_SelectRowByTipo", new object[]{tipo});
  }
  /// <summary>
  /// Sends tipo first and externalid second, the same order as in the method and procedure names.
  /// </summary>
  public void SelectRowByTipoExternalID(int tipo, string externalid)
  {
    LoadFromSP("tblRefeicaoEmenta_clist_SelectRowByTipoExternalID", new object[]{tipo, externalid});
  }
}
}
