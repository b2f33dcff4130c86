/*
 * Maps one alert e-mail configuration row of a Sige3Database onto typed properties and back.
 * InitFromReader fills the private fields from reader columns by position. FillParametersInsert
 * and FillParametersUpdate emit values in a fixed order, and FillProperties and FillTypes describe
 * that same order by name and by type, so the lists must stay aligned index by index. The PC and
 * USR values that get written come from the Database object, not from this entity's fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Abstract, so it is used through a subclass built on a Sige3Database.
/// </summary>
[ Serializable()] 
public abstract class tblConfigEmailAlerta : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _USR = 0;
   private Int64 _PC = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   private String _Email = "";
   private Int32 _Tempo = 0;
   private Int32 _Tipo = 0;
   private Int64 _refConfigEmailServer = 0;

   public tblConfigEmailAlerta( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual String Email { get { return _Email; } set { _Email = value; } }
    public virtual Int32 Tempo { get { return _Tempo; } set { _Tempo = value; } }
    public virtual Int32 Tipo { get { return _Tipo; } set { _Tipo = value; } }
    public virtual Int64 refConfigEmailServer { get { return _refConfigEmailServer; } set { _refConfigEmailServer = value; } }

   /// <summary>
   /// Emits seven values and leaves out ID and UPD. Slot 1, for example, is Email, which
   /// FillProperties names "Email" and FillTypes types as String. PC and USR come from
   /// Database.GetPC() and GetUSR(), so values assigned to the PC and USR properties are never
   /// sent.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Email );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _refConfigEmailServer );
    Parameters.Add( _Tempo );
    Parameters.Add( _Tipo );
    Parameters.Add( Database.GetUSR() );
   }

   /// <summary>
   /// Emits the same seven values as the insert, then appends ID as the eighth, so the key always
   /// comes last.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Email );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _refConfigEmailServer );
    Parameters.Add( _Tempo );
    Parameters.Add( _Tipo );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads columns 0 to 8 in alphabetical name order, which differs from the order the fields are
   /// declared in, so adding a column shifts the ordinals of every column after it. The cast to
   /// Deleteds accepts any Int32 without checking it.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _deleted = (Deleteds)dr.GetInt32( 0 );
    _Email = dr.GetString( 1 );
    _ID = dr.GetInt64( 2 );
    _PC = dr.GetInt64( 3 );
    _refConfigEmailServer = dr.GetInt64( 4 );
    _Tempo = dr.GetInt32( 5 );
    _Tipo = dr.GetInt32( 6 );
    _UPD = dr.GetDateTime( 7 );
    _USR = dr.GetInt64( 8 );

    return true;
   }

   /// <summary>
   /// Names the parameters in insert order; ID and UPD are not listed.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "deleted" );
            propriedades.Add( "Email" );
            propriedades.Add( "PC" );
            propriedades.Add( "refConfigEmailServer" );
            propriedades.Add( "Tempo" );
            propriedades.Add( "Tipo" );
            propriedades.Add( "USR" );
   }

   /// <summary>
   /// Gives one type per name above: Email is String, Tempo and Tipo are Int32 and the references
   /// are Int64.
   /// </summary>
   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(String) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Int64) );
   }

}
}
