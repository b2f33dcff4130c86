/*
 * Maps one outgoing mail server configuration row, covering host, sender, credentials, port and
 * three flags. InitFromReader fills all thirteen fields by column position. The insert and update
 * fillers emit eleven values in alphabetical property order, with update adding ID last.
 * FillProperties and FillTypes mirror that order, so a new column has to go into all four methods
 * at the same index. PC and USR are written from Database.GetPC() and GetUSR(), not from the
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
[ Serializable()] 
public abstract class tblConfigEmailServer : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _PC = 0;
   private Int64 _USR = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   /// <summary>
   /// Fields in this string group default to empty strings, so a fresh entity never holds null
   /// here.
   /// </summary>
   private String _SMTP = "";
   private String _DE = "";
   private String _Utilizador = "";
   private String _Password = "";
   /// <summary>
   /// Starts at 0; nothing here checks the port range before it is written.
   /// </summary>
   private Int32 _Porta = 0;
   /// <summary>
   /// The three Boolean flags default to false and are written as Boolean parameters in positions
   /// 0, 6 and 7.
   /// </summary>
   private Boolean _ActivarSSL = false;
   private Boolean _SendConfirm = false;
   private Boolean _SendEntregue = false;

   public tblConfigEmailServer( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual String SMTP { get { return _SMTP; } set { _SMTP = value; } }
    public virtual String DE { get { return _DE; } set { _DE = value; } }
    public virtual String Utilizador { get { return _Utilizador; } set { _Utilizador = value; } }
    public virtual String Password { get { return _Password; } set { _Password = value; } }
    public virtual Int32 Porta { get { return _Porta; } set { _Porta = value; } }
    public virtual Boolean ActivarSSL { get { return _ActivarSSL; } set { _ActivarSSL = value; } }
    public virtual Boolean SendConfirm { get { return _SendConfirm; } set { _SendConfirm = value; } }
    public virtual Boolean SendEntregue { get { return _SendEntregue; } set { _SendEntregue = value; } }

   /// <summary>
   /// Emits eleven values in alphabetical name order; the first is ActivarSSL. The order must match
   /// FillProperties and FillTypes exactly.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    Parameters.Add( _ActivarSSL );
    Parameters.Add( _DE );
    // Writes the enum as its Int32 value, matching typeof(Int32) at index 2 of FillTypes.
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Password );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _Porta );
    Parameters.Add( _SendConfirm );
    Parameters.Add( _SendEntregue );
    Parameters.Add( _SMTP );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( _Utilizador );
   }

   /// <summary>
   /// Emits the same eleven values as the insert, then ID as the twelfth.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( _ActivarSSL );
    Parameters.Add( _DE );
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Password );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _Porta );
    Parameters.Add( _SendConfirm );
    Parameters.Add( _SendEntregue );
    Parameters.Add( _SMTP );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( _Utilizador );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads columns 0 to 12 in alphabetical order. That order interleaves ID, PC, UPD and USR with
   /// the mail fields, so the ordinals here differ from the parameter positions.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _ActivarSSL = dr.GetBoolean( 0 );
    _DE = dr.GetString( 1 );
    _deleted = (Deleteds)dr.GetInt32( 2 );
    _ID = dr.GetInt64( 3 );
    _Password = dr.GetString( 4 );
    _PC = dr.GetInt64( 5 );
    _Porta = dr.GetInt32( 6 );
    _SendConfirm = dr.GetBoolean( 7 );
    _SendEntregue = dr.GetBoolean( 8 );
    _SMTP = dr.GetString( 9 );
    _UPD = dr.GetDateTime( 10 );
    _USR = dr.GetInt64( 11 );
    _Utilizador = dr.GetString( 12 );

    return true;
   }

   /// <summary>
   /// Lists the eleven names in the order the fillers add their values; ID and UPD are excluded.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "ActivarSSL" );
            propriedades.Add( "DE" );
            propriedades.Add( "deleted" );
            propriedades.Add( "Password" );
            propriedades.Add( "PC" );
            propriedades.Add( "Porta" );
            propriedades.Add( "SendConfirm" );
            propriedades.Add( "SendEntregue" );
            propriedades.Add( "SMTP" );
            propriedades.Add( "USR" );
            propriedades.Add( "Utilizador" );
   }

   /// <summary>
   /// Gives one type per name: three Boolean, four String, two Int32 and two Int64, by position.
   /// </summary>
   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(Boolean) );
            tipos.Add( typeof(String) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(String) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Boolean) );
            tipos.Add( typeof(Boolean) );
            tipos.Add( typeof(String) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(String) );
   }

}
}
