/*
 * Maps one row of a schedule log table onto an abstract entity, and adds an abstract list type
 * that loads itself through named procedures. Fields start at defaults: zero, an empty string, a
 * fixed early date or NotDeleted. InitFromReader overwrites them by reading columns by ordinal.
 * Saving goes through FillParametersInsert or FillParametersUpdate, which emit values positionally
 * in alphabetical column order. Those fill methods, FillProperties and FillTypes must therefore
 * stay aligned with each other and with the procedures. When saving, PC and USR come from the
 * Database session, not from the fields.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using QuabeLor;
namespace QuabeLor.Data.Sige3 
{
  [Serializable()]
  public abstract class tblScheduleLog:DBEntityBase<Sige3Database>
  {
    #region Propriedades declaradas na base de dados
    /// <summary>
    /// _ID stays 0 until InitFromReader or the setter changes it; only FillParametersUpdate sends
    /// it, as the final value.
    /// </summary>
    private long _ID=0;
    private Deleteds _deleted=Deleteds.NotDeleted;
    private long _refScheduleTasks=0;
    /// <summary>
    /// _Data and _UPD start at a fixed early date rather than DateTime.MinValue; only Data is
    /// saved, and it passes through GetValidDateTime first.
    /// </summary>
    private DateTime _Data=new DateTime( 1800, 1, 1);
    private string _Titulo="";
    private string _Mensagem="";
    private Int32 _Tipo=0;
    private long _refScheduleTaskExecutions=0;
    private DateTime _UPD=new DateTime( 1800, 1, 1);
    private long _USR=0;
    private long _PC=0;
    #endregion
    #region Propriedades de utilização do objecto
  public tblScheduleLog( Sige3Database Database ) : base(Database)
  {
  }
  public override long ID
{
 get  {  return _ID ;  }
 set
{ _ID=value; }
}
  public override  Deleteds deleted
{
 get  {  return _deleted ;  }
 set
{ _deleted=value; }
}
  public virtual long refScheduleTasks
{
 get  {  return _refScheduleTasks ;  }
 set
{ _refScheduleTasks=value; }
}
  public virtual DateTime Data
{
 get  {  return _Data ;  }
 set
{ _Data=value; }
}
  public virtual string Titulo
{
 get  {  return _Titulo ;  }
 set
{ _Titulo=value; }
}
  public virtual string Mensagem
{
 get  {  return _Mensagem ;  }
 set
{ _Mensagem=value; }
}
  public virtual Int32 Tipo
{
 get  {  return _Tipo ;  }
 set
{ _Tipo=value; }
}
  public virtual long refScheduleTaskExecutions
{
 get  {  return _refScheduleTaskExecutions ;  }
 set
{ _refScheduleTaskExecutions=value; }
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
    #endregion
    #region Metodos auxiliares
    /// <summary>
    /// Adds nine positional values in alphabetical column order: Data, deleted, Mensagem, PC, the
    /// two references, Tipo, Titulo, USR. Moving any Add shifts every later parameter. ID and UPD
    /// are not sent.
    /// </summary>
    protected override void FillParametersInsert(List<Object> Parameters)
    {
      Parameters.Add( GetValidDateTime( _Data) );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( _Mensagem );
      // The session's PC from Database is used instead of _PC, so setting the PC property does not
      // change these parameters.
      Parameters.Add( Database.GetPC() );
      // Both references go through SetReference rather than being added as raw longs, unlike Tipo
      // and Titulo.
      Parameters.Add( SetReference( _refScheduleTaskExecutions) );
      Parameters.Add( SetReference( _refScheduleTasks) );
      Parameters.Add( _Tipo );
      Parameters.Add( _Titulo );
      Parameters.Add( Database.GetUSR() );
    }
    /// <summary>
    /// Adds the same nine values in the same order as the insert, then ID as the tenth, so the two
    /// methods must be edited together.
    /// </summary>
    protected override void FillParametersUpdate(List<Object> Parameters)
    {
      Parameters.Add( GetValidDateTime( _Data) );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( _Mensagem );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( SetReference( _refScheduleTaskExecutions) );
      Parameters.Add( SetReference( _refScheduleTasks) );
      Parameters.Add( _Tipo );
      Parameters.Add( _Titulo );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( ID );
    }
    /// <summary>
    /// Reads eleven columns by fixed ordinal, 0 to 10, in the same alphabetical order but including
    /// ID (2) and UPD (9). For example, Mensagem is parameter 2 but ordinal 3. The method returns
    /// true unconditionally.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr)
    {
    _Data = dr.GetDateTime(0);
    // The stored Int32 is cast straight to Deleteds; C# keeps a value with no matching member as
    // is.
    _deleted = (Deleteds) dr.GetInt32(1);
    _ID = dr.GetInt64(2);
    _Mensagem = dr.GetString(3);
    _PC = dr.GetInt64(4);
    _refScheduleTaskExecutions = dr.GetInt64(5);
    _refScheduleTasks = dr.GetInt64(6);
    _Tipo = dr.GetInt32(7);
    _Titulo = dr.GetString(8);
    _UPD = dr.GetDateTime(9);
    _USR = dr.GetInt64(10);
      return true;
    }

		/// <summary>
		/// Retorna as propriedades da classe
		/// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
    // Lists nine names matching the insert parameters one for one; ID and UPD are left out.
    propriedades.Add("Data");
    propriedades.Add("deleted");
    propriedades.Add("Mensagem");
    propriedades.Add("PC");
    propriedades.Add("refScheduleTaskExecutions");
    propriedades.Add("refScheduleTasks");
    propriedades.Add("Tipo");
    propriedades.Add("Titulo");
    propriedades.Add("USR");
    }

		/// <summary>
		/// Retorna os tipos para das propriedades da classe
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
    // Gives the type for the name at the same index in FillProperties. Index 1 is Int32 because
    // deleted is saved as its integer value.
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( long ) );
		}
    #endregion
  }
  [Serializable()]
  public abstract class tblScheduleLogList<T>:DBEntityListBase<T,Sige3Database> where T:tblScheduleLog
	{
  public tblScheduleLogList( Sige3Database Database ) : base(Database)
  {
  }
  public   void SelectByrefScheduleTasks( long refScheduleTasks)
  {
      // Boxes the long into a one-element argument array and hands it, with the procedure name, to
      // LoadFromSP.
      LoadFromSP("tblScheduleLog_SelectByrefScheduleTasks", new Object[]{ refScheduleTasks});
  }
  public   void SelectByrefScheduleTaskExecutions( long refScheduleTaskExecutions)
  {
      LoadFromSP("tblScheduleLog_SelectByrefScheduleTaskExecutions", new Object[]{ refScheduleTaskExecutions});
  }
  public   void SelectByrefScheduleTasksOrderByDataDesc( long refScheduleTasks)
  {
      // Takes the same single argument as SelectByrefScheduleTasks but calls a separate clist
      // procedure; any ordering comes from that procedure.
      LoadFromSP("tblScheduleLog_clist_SelectByrefScheduleTasksOrderByDataDesc", new Object[]{ refScheduleTasks});
  }
  }
}
