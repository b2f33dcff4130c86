/*
 * Maps one row of the tblSenhaNumero table, holding Int32 Ano, Numero and Tipo, onto an abstract
 * entity, and adds a list type with a single NewNumero call. InitFromReader reads eight columns by
 * ordinal. The insert and update methods send six positional values in alphabetical order, with
 * update adding ID as a seventh. PC and USR are taken from the Database session. FillProperties
 * and FillTypes list the same six columns at the same indexes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using QuabeLor;
namespace QuabeLor.Data.Sige3 
{
  [Serializable()]
  public abstract class tblSenhaNumero:DBEntityBase<Sige3Database>
  {
    #region Propriedades declaradas na base de dados
    private long _ID=0;
    private DateTime _UPD=new DateTime( 1800, 1, 1);
    private long _USR=0;
    private long _PC=0;
    private Deleteds _deleted=Deleteds.NotDeleted;
    private Int32 _Numero=0;
    private Int32 _Tipo=0;
    /// <summary>
    /// Ano, Numero and Tipo all default to 0 and are sent as Int32.
    /// </summary>
    private Int32 _Ano=0;
    #endregion
    #region Propriedades de utilização do objecto
  public tblSenhaNumero( Sige3Database Database ) : base(Database)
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
  public virtual Int32 Numero
{
 get  {  return _Numero ;  }
 set
{ _Numero=value; }
}
  public virtual Int32 Tipo
{
 get  {  return _Tipo ;  }
 set
{ _Tipo=value; }
}
  public virtual Int32 Ano
{
 get  {  return _Ano ;  }
 set
{ _Ano=value; }
}
    #endregion
    #region Metodos auxiliares
    /// <summary>
    /// Sends, in order, Ano, deleted, Numero, PC, Tipo, USR; ID and UPD are not part of the insert.
    /// </summary>
    protected override void FillParametersInsert(List<Object> Parameters)
    {
      Parameters.Add( _Ano );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( _Numero );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( _Tipo );
      Parameters.Add( Database.GetUSR() );
    }
    /// <summary>
    /// Sends the same six values, then ID as the seventh.
    /// </summary>
    protected override void FillParametersUpdate(List<Object> Parameters)
    {
      Parameters.Add( _Ano );
      Parameters.Add( (Int32)deleted );
      Parameters.Add( _Numero );
      Parameters.Add( Database.GetPC() );
      Parameters.Add( _Tipo );
      Parameters.Add( Database.GetUSR() );
      Parameters.Add( ID );
    }
    /// <summary>
    /// Reads eight columns by ordinal 0 to 7. ID at 2 and UPD at 6 fall between saved columns, so
    /// Numero, for example, is parameter 2 but ordinal 3. The method returns true unconditionally.
    /// </summary>
    protected override bool InitFromReader( IMioDataReader dr)
    {
    _Ano = dr.GetInt32(0);
    _deleted = (Deleteds) dr.GetInt32(1);
    _ID = dr.GetInt64(2);
    _Numero = dr.GetInt32(3);
    _PC = dr.GetInt64(4);
    _Tipo = dr.GetInt32(5);
    _UPD = dr.GetDateTime(6);
    _USR = dr.GetInt64(7);
      return true;
    }

		/// <summary>
		/// Retorna as propriedades da classe
		/// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
    propriedades.Add("Ano");
    propriedades.Add("deleted");
    propriedades.Add("Numero");
    propriedades.Add("PC");
    propriedades.Add("Tipo");
    propriedades.Add("USR");
    }

		/// <summary>
		/// Retorna os tipos para das propriedades da classe
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
    // Is index-aligned with FillProperties: four entries are Int32, because deleted is saved as
    // its integer, and PC and USR are long.
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( long ) );
    tipos.Add(typeof( Int32 ) );
    tipos.Add(typeof( long ) );
		}
    #endregion
  }
  [Serializable()]
  public abstract class tblSenhaNumeroList<T>:DBEntityListBase<T,Sige3Database> where T:tblSenhaNumero
	{
  public tblSenhaNumeroList( Sige3Database Database ) : base(Database)
  {
  }
  public   void NewNumero( Int32 tipo)
  {
      // Like the other list calls, this only passes the procedure name and tipo to LoadFromSP; no
      // number is computed in this class.
      LoadFromSP("tblSenhaNumero_clist_NewNumero", new Object[]{ tipo});
  }
  }
}
