/*
 * Maps one row of the tblSenha table onto an abstract entity, and adds a list type with four
 * lookups. InitFromReader fills all nineteen fields from a row by ordinal. FillParametersInsert
 * and FillParametersUpdate send seventeen values back positionally in alphabetical column order,
 * leaving out ID and UPD; the update then appends ID. FillProperties and FillTypes describe those
 * same seventeen columns at the same indexes. PC and USR are supplied by the Database session when
 * saving, not taken from the fields.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using QuabeLor;
namespace QuabeLor.Data.Sige3 
{
  [Serializable()]
  public abstract class tblSenha:DBEntityBase<Sige3Database>
  {
    #region Propriedades declaradas na base de dados
    private long _ID=0;
    private DateTime _UPD=new DateTime( 1800, 1, 1);
    private long _USR=0;
    private long _PC=0;
    private Deleteds _deleted=Deleteds.NotDeleted;
    private long _refSenhaProcessamento=0;
    private string _Serie="";
    private Int32 _Numero=0;
    private string _CodigoBarras="";
    /// <summary>
    /// All five DateTime fields, including _UPD, start at a fixed early date. The four saved dates
    /// pass through GetValidDateTime before being sent.
    /// </summary>
    private DateTime _DataInicio=new DateTime( 1800, 1, 1);
    private DateTime _DataFim=new DateTime( 1800, 1, 1);
    private bool _IsDiaUnico=false;
    /// <summary>
    /// _Valor is a decimal: it is read with GetDecimal, and FillTypes lists it as decimal at index
    /// 16.
    /// </summary>
    private decimal _Valor=0;
    /// <summary>
    /// _Estado is a plain Int32 and is not cast to an enum anywhere in this class.
    /// </summary>
    private Int32 _Estado=0;
    private long _refDocumento=0;
    private long _refOperador=0;
    private DateTime _DataEmissao=new DateTime( 1800, 1, 1);
    private DateTime _DataEstado=new DateTime( 1800, 1, 1);
    private string _SerieOrigem="";
    #endregion
    #region Propriedades de utilização do objecto
  public tblSenha( Sige3Database Database ) : base(Database)
  {
  }
  public override long ID
{
 get  {  return _ID ;  }
 set
{ _ID=value; }
}
  /// <summary>
  /// Mostra a data e Hora de utilizacao do Registo
  /// </summary>
  public virtual DateTime UPD
{
 get  {  return _UPD ;  }
 set
{ _UPD=value; }
}
  /// <summary>
  /// Mostra o Utilizador que ultimo Actualizou*
  /// </summary>
  public virtual long USR
{
 get  {  return _USR ;  }
 set
{ _USR=value; }
}
  /// <summary>
  /// Mostra o Posto onde Ocorreu a ultima actualizacao do Registo
  /// </summary>
  public virtual long PC
{
 get  {  return _PC ;  }
 set
{ _PC=value; }
}
  public override  Deleteds deleted
{
 get  {  return _deleted ;  }
 set
{ _deleted=value; }
}
  public virtual long refSenhaProcessamento
{
 get  {  return _refSenhaProcessamento ;  }
 set
{ _refSenhaProcessamento=value; }
}
  public virtual string Serie
{
 get  {  return _Serie ;  }
 set
{ _Serie=value; }
}
  public virtual Int32 Numero
{
 get  {  return _Numero ;  }
 set
{ _Numero=value; }
}
  public virtual string CodigoBarras
{
 get  {  return _CodigoBarras ;  }
 set
{ _CodigoBarras=value; }
}
  public virtual DateTime DataInicio
{
 get  {  return _DataInicio ;  }
 set
{ _DataInicio=value; }
}
  public virtual DateTime DataFim
{
 get  {  return _DataFim ;  }
 set
{ _DataFim=value; }
}
  public virtual bool IsDiaUnico
{
 get  {  return _IsDiaUnico ;  }
 set
{ _IsDiaUnico=value; }
}
  public virtual decimal Valor
{
 get  {  return _Valor ;  }
 set
{ _Valor=value; }
}
  public virtual Int32 Estado
{
 get  {  return _Estado ;  }
 set
{ _Estado=value; }
}
  public virtual long refDocumento
{
 get  {  return _refDocumento ;  }
 set
{ _refDocumento=value; }
}
  public virtual long refOperador
{
 get  {  return _refOperador ;  }
 set
{ _refOperador=value; }
}
  public virtual DateTime DataEmissao
{
 get  {  return _DataEmissao ;  }
 set
{ _DataEmissao=value; }
}
  public virtual DateTime DataEstado
{
 get  {  return _DataEstado ;  }
 set
{ _DataEstado=value; }
}
  public virtual string SerieOrigem
{
 get  {  return _SerieOrigem ;  }
 set
{ _SerieOrigem=value; }
}
    #endregion
    #region Metodos auxiliares
    /// <summary>
    /// Adds seventeen positional values in alphabetical order: CodigoBarras, the four dates,
    /// deleted, Estado, IsDiaUnico, Numero, PC, refDocumento, refOperador, refSenhaProcessamento,
    /// Serie, SerieOrigem, USR, Valor. A new column needs its alphabetical slot here, in the update
    /// list, the reader, FillProperties and FillTypes.
    /// </summary>
    protected override void FillParametersInsert(List<Object> Parameters)
    {
      Parameters.Add( _CodigoBarras );
      Parameters.Add( GetValidDateTime( _DataEmissao) );
      Parameters.Add( GetValidDateTime( _DataEstado) );
      Parameters.Add( GetValidDateTime( _DataFim) );
      Parameters.Add( GetValidDateTime( _DataInicio) );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( _Estado );
      Parameters.Add( _IsDiaUnico );
      Parameters.Add( _Numero );
      Parameters.Add( Database.GetPC() );
      // The three references are added as raw longs without SetReference, so an unset reference
      // goes out as 0.
      Parameters.Add( _refDocumento );
      Parameters.Add( _refOperador );
      Parameters.Add( _refSenhaProcessamento );
      Parameters.Add( _Serie );
      Parameters.Add( _SerieOrigem );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( _Valor );
    }
    /// <summary>
    /// Adds the insert list followed by ID, for eighteen values in all.
    /// </summary>
    protected override void FillParametersUpdate(List<Object> Parameters)
    {
      Parameters.Add( _CodigoBarras );
      Parameters.Add( GetValidDateTime( _DataEmissao) );
      Parameters.Add( GetValidDateTime( _DataEstado) );
      Parameters.Add( GetValidDateTime( _DataFim) );
      Parameters.Add( GetValidDateTime( _DataInicio) );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( _Estado );
      Parameters.Add( _IsDiaUnico );
      Parameters.Add( _Numero );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( _refDocumento );
      Parameters.Add( _refOperador );
      Parameters.Add( _refSenhaProcessamento );
      Parameters.Add( _Serie );
      Parameters.Add( _SerieOrigem );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( _Valor );
      Parameters.Add( ID );
    }
    /// <summary>
    /// Reads nineteen columns by ordinal 0 to 18. ID lands at 7 between Estado and IsDiaUnico, and
    /// UPD at 16 between SerieOrigem and USR, so reader ordinals differ from parameter positions.
    /// For example, Numero is parameter 8 but ordinal 9.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr)
    {
    _CodigoBarras = dr.GetString(0);
    _DataEmissao = dr.GetDateTime(1);
    _DataEstado = dr.GetDateTime(2);
    _DataFim = dr.GetDateTime(3);
    _DataInicio = dr.GetDateTime(4);
    // The stored Int32 is cast directly to Deleteds without a range check.
    _deleted = (Deleteds) dr.GetInt32(5);
    _Estado = dr.GetInt32(6);
    _ID = dr.GetInt64(7);
    _IsDiaUnico = dr.GetBoolean(8);
    _Numero = dr.GetInt32(9);
    _PC = dr.GetInt64(10);
    _refDocumento = dr.GetInt64(11);
    _refOperador = dr.GetInt64(12);
    _refSenhaProcessamento = dr.GetInt64(13);
    _Serie = dr.GetString(14);
    _SerieOrigem = dr.GetString(15);
    _UPD = dr.GetDateTime(16);
    _USR = dr.GetInt64(17);
    _Valor = dr.GetDecimal(18);
      // Returns true whatever values were read.
      return true;
    }

		/// <summary>
		/// Retorna as propriedades da classe
		/// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
    // Lists the same seventeen names in the same order as the parameter lists, without ID and UPD.
    propriedades.Add("CodigoBarras");
    propriedades.Add("DataEmissao");
    propriedades.Add("DataEstado");
    propriedades.Add("DataFim");
    propriedades.Add("DataInicio");
    propriedades.Add("deleted");
    propriedades.Add("Estado");
    propriedades.Add("IsDiaUnico");
    propriedades.Add("Numero");
    propriedades.Add("PC");
    propriedades.Add("refDocumento");
    propriedades.Add("refOperador");
    propriedades.Add("refSenhaProcessamento");
    propriedades.Add("Serie");
    propriedades.Add("SerieOrigem");
    propriedades.Add("USR");
    propriedades.Add("Valor");
    }

		/// <summary>
		/// Retorna os tipos para das propriedades da classe
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
    // Is index-aligned with FillProperties: deleted and Estado (5 and 6) are Int32, IsDiaUnico (7)
    // is Boolean, and Valor (16) is decimal.
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( System.Boolean ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( decimal ) );
		}
    #endregion
  }
  [Serializable()]
  public abstract class tblSenhaList<T>:DBEntityListBase<T,Sige3Database> where T:tblSenha
	{
  public tblSenhaList( Sige3Database Database ) : base(Database)
  {
  }
  public   void SelectRowByCodigo( string codigo)
  {
      // Each lookup packs its arguments into an object array and passes it to LoadFromSP with the
      // procedure name; here the array holds only the codigo string.
      LoadFromSP("tblSenha_clist_SelectRowByCodigo", new Object[]{ codigo});
  }
  public   void SelectRowByDocumento( long ID)
  {
      LoadFromSP("tblSenha_clist_SelectRowByDocumento", new Object[]{ ID});
  }
  /// <summary>
  /// Passes four arguments in this order: tipo, estado, datai, dataf. The two DateTime values go as
  /// given, without GetValidDateTime.
  /// </summary>
  public   void SelectRowByEstadoTipos( Int32 tipo, Int32 estado, DateTime datai, DateTime dataf)
  {
      LoadFromSP("tblSenha_clist_SelectRowByEstadoTipos", new Object[]{ tipo, estado, datai, dataf});
  }
  public   void SelectRowByProcessamento( long ID)
  {
      // Passes the long as the only argument, like SelectRowByDocumento but to the processing
      // procedure.
      LoadFromSP("tblSenha_clist_SelectRowByProcessamento", new Object[]{ ID});
  }
  }
}
