/*
 * Maps one row of a scheduled task table onto an abstract entity, with a list type that looks
 * tasks up by their Chave string. Fields hold defaults until InitFromReader copies a row in by
 * fixed ordinals. FillParametersInsert and FillParametersUpdate write the fields back as
 * positional values in alphabetical column order, using the session's PC and USR in place of the
 * fields. FillProperties and FillTypes name and type the same ten saved columns in that order. An
 * added column therefore has to go into all five methods at matching positions.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using QuabeLor;
namespace QuabeLor.Data.Sige3 
{
  [Serializable()]
  public abstract class tblScheduleTasks:DBEntityBase<Sige3Database>
  {
    #region Propriedades declaradas na base de dados
    private long _ID=0;
    private string _Nome="";
    private string _Chave="";
    /// <summary>
    /// The three flags, Ativo, Visivel and AtivoSIGEweb, start false until a row is read.
    /// </summary>
    private bool _Ativo=false;
    private bool _Visivel=false;
    private long _USR=0;
    private long _PC=0;
    private Deleteds _deleted=Deleteds.NotDeleted;
    private DateTime _UPD=new DateTime( 1800, 1, 1);
    /// <summary>
    /// _UPD and _LastRun start at a fixed early date; only LastRun is saved, and it passes through
    /// GetValidDateTime.
    /// </summary>
    private DateTime _LastRun=new DateTime( 1800, 1, 1);
    private string _Message="";
    private bool _AtivoSIGEweb=false;
    #endregion
    #region Propriedades de utilização do objecto
  public tblScheduleTasks( Sige3Database Database ) : base(Database)
  {
  }
  public override long ID
{
 get  {  return _ID ;  }
 set
{ _ID=value; }
}
  public virtual string Nome
{
 get  {  return _Nome ;  }
 set
{ _Nome=value; }
}
  public virtual string Chave
{
 get  {  return _Chave ;  }
 set
{ _Chave=value; }
}
  public virtual bool Ativo
{
 get  {  return _Ativo ;  }
 set
{ _Ativo=value; }
}
  public virtual bool Visivel
{
 get  {  return _Visivel ;  }
 set
{ _Visivel=value; }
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
  /// <summary>
  /// Mostra a data e Hora de utilizacao do Registo
  /// </summary>
  public virtual DateTime UPD
{
 get  {  return _UPD ;  }
 set
{ _UPD=value; }
}
  public virtual DateTime LastRun
{
 get  {  return _LastRun ;  }
 set
{ _LastRun=value; }
}
  public virtual string Message
{
 get  {  return _Message ;  }
 set
{ _Message=value; }
}
  public virtual bool AtivoSIGEweb
{
 get  {  return _AtivoSIGEweb ;  }
 set
{ _AtivoSIGEweb=value; }
}
    #endregion
    #region Metodos auxiliares
    /// <summary>
    /// Adds ten positional values: Ativo, AtivoSIGEweb, Chave, deleted, LastRun, Message, Nome, PC,
    /// USR, Visivel. Visivel comes last only because of alphabetical order.
    /// </summary>
    protected override void FillParametersInsert(List<Object> Parameters)
    {
      Parameters.Add( _Ativo );
      Parameters.Add( _AtivoSIGEweb );
      Parameters.Add( _Chave );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( GetValidDateTime( _LastRun) );
      Parameters.Add( _Message );
      Parameters.Add( _Nome );
      // PC and USR come from Database, so the PC and USR properties on this object do not affect
      // these values.
      Parameters.Add( Database.GetPC() );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( _Visivel );
    }
    /// <summary>
    /// Adds the same ten values as the insert, then ID as the eleventh.
    /// </summary>
    protected override void FillParametersUpdate(List<Object> Parameters)
    {
      Parameters.Add( _Ativo );
      Parameters.Add( _AtivoSIGEweb );
      Parameters.Add( _Chave );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( GetValidDateTime( _LastRun) );
      Parameters.Add( _Message );
      Parameters.Add( _Nome );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( _Visivel );
      Parameters.Add( ID );
    }
    /// <summary>
    /// Reads twelve columns by ordinal 0 to 11. ID at 4 and UPD at 9 are the only columns not
    /// written back. A result set with columns in another order would assign values to the wrong
    /// fields.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr)
    {
    // The three flags are read with GetBoolean, and FillTypes lists them as Boolean.
    _Ativo = dr.GetBoolean(0);
    _AtivoSIGEweb = dr.GetBoolean(1);
    _Chave = dr.GetString(2);
    _deleted = (Deleteds) dr.GetInt32(3);
    _ID = dr.GetInt64(4);
    _LastRun = dr.GetDateTime(5);
    _Message = dr.GetString(6);
    _Nome = dr.GetString(7);
    _PC = dr.GetInt64(8);
    _UPD = dr.GetDateTime(9);
    _USR = dr.GetInt64(10);
    _Visivel = dr.GetBoolean(11);
      return true;
    }

		/// <summary>
		/// Retorna as propriedades da classe
		/// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
    // Lists ten saved-column names in insert order, without ID and UPD.
    propriedades.Add("Ativo");
    propriedades.Add("AtivoSIGEweb");
    propriedades.Add("Chave");
    propriedades.Add("deleted");
    propriedades.Add("LastRun");
    propriedades.Add("Message");
    propriedades.Add("Nome");
    propriedades.Add("PC");
    propriedades.Add("USR");
    propriedades.Add("Visivel");
    }

		/// <summary>
		/// Retorna os tipos para das propriedades da classe
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
    // Is index-aligned with FillProperties: the flags are Boolean, and deleted at index 3 is
    // Int32.
    tipos.Add(typeof( System.Boolean ) );
    tipos.Add(typeof( System.Boolean ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( System.Boolean ) );
		}
    #endregion
  }
  [Serializable()]
  public abstract class tblScheduleTasksList<T>:DBEntityListBase<T,Sige3Database> where T:tblScheduleTasks
	{
  public tblScheduleTasksList( Sige3Database Database ) : base(Database)
  {
  }
  public   void SelectByChave( string chave)
  {
      // Passes the string key as the sole argument to the clist procedure through LoadFromSP.
      LoadFromSP("tblScheduleTasks_clist_SelectByChave", new Object[]{ chave});
  }
  }
}
