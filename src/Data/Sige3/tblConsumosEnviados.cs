/*
 * Maps a record that ties a refRefeicaoHistorico reference to a Data timestamp. Reads fill the
 * fields from columns 0 to 6 by position. Writes emit Data, deleted, PC, refRefeicaoHistorico and
 * USR in the order that FillProperties and FillTypes describe, and updates append ID. PC and USR
 * come from the Database object at write time.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
[ Serializable()] 
public abstract class tblConsumosEnviados : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   private Int64 _USR = 0;
   private Int64 _PC = 0;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _refRefeicaoHistorico = 0;
   /// <summary>
   /// Starts with the same fixed default as UPD until a value is assigned or loaded.
   /// </summary>
   private DateTime _Data = new DateTime(1800,1,1);

   public tblConsumosEnviados( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 refRefeicaoHistorico { get { return _refRefeicaoHistorico; } set { _refRefeicaoHistorico = value; } }
    public virtual DateTime Data { get { return _Data; } set { _Data = value; } }

   /// <summary>
   /// Emits five values without ID or UPD; Data goes first because the order is alphabetical.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    // Data passes through GetValidDateTime instead of being added raw. It is the only field
    // handled this way in this class.
    Parameters.Add( GetValidDateTime(_Data) );
    Parameters.Add( (Int32)deleted );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _refRefeicaoHistorico );
    Parameters.Add( Database.GetUSR() );
   }

   /// <summary>
   /// Emits the same five values as the insert, then ID sixth.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( GetValidDateTime(_Data) );
    Parameters.Add( (Int32)deleted );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _refRefeicaoHistorico );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads columns 0 to 6 in alphabetical order, so Data is column 0 and ID is column 2.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _Data = dr.GetDateTime( 0 );
    _deleted = (Deleteds)dr.GetInt32( 1 );
    _ID = dr.GetInt64( 2 );
    _PC = dr.GetInt64( 3 );
    _refRefeicaoHistorico = dr.GetInt64( 4 );
    _UPD = dr.GetDateTime( 5 );
    _USR = dr.GetInt64( 6 );

    return true;
   }

   /// <summary>
   /// Lists names aligned with the parameters: Data is DateTime, deleted is Int32 and the last
   /// three are Int64.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "Data" );
            propriedades.Add( "deleted" );
            propriedades.Add( "PC" );
            propriedades.Add( "refRefeicaoHistorico" );
            propriedades.Add( "USR" );
   }

   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(DateTime) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
   }

}
}
