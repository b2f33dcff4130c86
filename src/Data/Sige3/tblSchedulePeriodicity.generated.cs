/*
 * Maps one row of a schedule periodicity table onto an abstract entity, and adds a list type
 * filtered by task. Fields hold defaults until InitFromReader copies a row in by ordinal. Insert
 * and update parameter lists are built positionally in alphabetical column order. FillProperties
 * and FillTypes describe the same saved columns in the same order. PC and USR come from the
 * Database session, and updates append ID last.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using QuabeLor;
namespace QuabeLor.Data.Sige3 
{
  [Serializable()]
  public abstract class tblSchedulePeriodicity:DBEntityBase<Sige3Database>
  {
    #region Propriedades declaradas na base de dados
    private long _ID=0;
    private string _Name="";
    private Int32 _Tipo=0;
    private Int32 _Valor=0;
    /// <summary>
    /// _Inicio, _UPD and _LastRun start at a fixed early date; when saved, Inicio and LastRun pass
    /// through GetValidDateTime.
    /// </summary>
    private DateTime _Inicio=new DateTime( 1800, 1, 1);
    private DateTime _UPD=new DateTime( 1800, 1, 1);
    private long _USR=0;
    private long _PC=0;
    private Deleteds _deleted=Deleteds.NotDeleted;
    private long _refScheduleTask=0;
    private DateTime _LastRun=new DateTime( 1800, 1, 1);
    #endregion
    #region Propriedades de utilização do objecto
  public tblSchedulePeriodicity( Sige3Database Database ) : base(Database)
  {
  }
  public override long ID
{
 get  {  return _ID ;  }
 set
{ _ID=value; }
}
  public virtual string Name
{
 get  {  return _Name ;  }
 set
{ _Name=value; }
}
  public virtual Int32 Tipo
{
 get  {  return _Tipo ;  }
 set
{ _Tipo=value; }
}
  public virtual Int32 Valor
{
 get  {  return _Valor ;  }
 set
{ _Valor=value; }
}
  public virtual DateTime Inicio
{
 get  {  return _Inicio ;  }
 set
{ _Inicio=value; }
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
  public virtual long refScheduleTask
{
 get  {  return _refScheduleTask ;  }
 set
{ _refScheduleTask=value; }
}
  public virtual DateTime LastRun
{
 get  {  return _LastRun ;  }
 set
{ _LastRun=value; }
}
    #endregion
    #region Metodos auxiliares
    /// <summary>
    /// Adds nine positional values, with deleted first because of alphabetical order. The task
    /// reference is added as the raw long, with no SetReference call.
    /// </summary>
    protected override void FillParametersInsert(List<Object> Parameters)
    {
      // deleted goes out as its Int32 value, matching the Int32 entry at index 0 in FillTypes.
      Parameters.Add( (Int32)deleted );
      Parameters.Add( GetValidDateTime( _Inicio) );
      Parameters.Add( GetValidDateTime( _LastRun) );
      Parameters.Add( _Name );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( _refScheduleTask );
      Parameters.Add( _Tipo );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( _Valor );
    }
    /// <summary>
    /// Uses the insert list plus ID as the tenth value; reordering one list without the other
    /// misaligns the update.
    /// </summary>
    protected override void FillParametersUpdate(List<Object> Parameters)
    {
      Parameters.Add( (Int32)deleted );
      Parameters.Add( GetValidDateTime( _Inicio) );
      Parameters.Add( GetValidDateTime( _LastRun) );
      Parameters.Add( _Name );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( _refScheduleTask );
      Parameters.Add( _Tipo );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( _Valor );
      Parameters.Add( ID );
    }
    /// <summary>
    /// Reads eleven columns by ordinal 0 to 10. ID sits at 1 and UPD at 8 because they sort between
    /// saved columns, which puts Inicio at 2 and LastRun at 3. The method returns true in every
    /// case.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr)
    {
    _deleted = (Deleteds) dr.GetInt32(0);
    _ID = dr.GetInt64(1);
    _Inicio = dr.GetDateTime(2);
    _LastRun = dr.GetDateTime(3);
    _Name = dr.GetString(4);
    _PC = dr.GetInt64(5);
    _refScheduleTask = dr.GetInt64(6);
    _Tipo = dr.GetInt32(7);
    _UPD = dr.GetDateTime(8);
    _USR = dr.GetInt64(9);
    // Valor is read as Int32, matching its Int32 entry in FillTypes and its parameter.
    _Valor = dr.GetInt32(10);
      return true;
    }

		/// <summary>
		/// Retorna as propriedades da classe
		/// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
    // Names the nine saved columns in the same order as FillParametersInsert; ID and UPD are
    // absent.
    propriedades.Add("deleted");
    propriedades.Add("Inicio");
    propriedades.Add("LastRun");
    propriedades.Add("Name");
    propriedades.Add("PC");
    propriedades.Add("refScheduleTask");
    propriedades.Add("Tipo");
    propriedades.Add("USR");
    propriedades.Add("Valor");
    }

		/// <summary>
		/// Retorna os tipos para das propriedades da classe
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
    // Types the name at the same index in FillProperties, so both deleted (index 0) and Valor
    // (index 8) are Int32.
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( System.DateTime ) );
    tipos.Add(typeof( string ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( Int32 ) );
		}
    #endregion
  }
  [Serializable()]
  public abstract class tblSchedulePeriodicityList<T>:DBEntityListBase<T,Sige3Database> where T:tblSchedulePeriodicity
	{
  public tblSchedulePeriodicityList( Sige3Database Database ) : base(Database)
  {
  }
  public   void SelectByTask( long task)
  {
      // The task value becomes the only element of the argument array passed with the procedure
      // name.
      LoadFromSP("tblSchedulePeriodicity_clist_SelectByTask", new Object[]{ task});
  }
  }
}
