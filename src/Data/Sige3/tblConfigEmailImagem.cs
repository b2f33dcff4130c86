/*
 * Maps an image stored against an e-mail configuration row, holding the image as a byte array.
 * Reads fill the fields by column position. Writes emit deleted, Imagem, PC, refConfigEmail and
 * USR in the order that FillProperties and FillTypes describe, and updates add ID at the end. PC
 * and USR are taken from the Database object when written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
[ Serializable()] 
public abstract class tblConfigEmailImagem : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _USR = 0;
   private Int64 _PC = 0;
   private Int64 _refConfigEmail = 0;
   /// <summary>
   /// Starts as null, unlike the other fields, so an entity that never had an image assigned adds
   /// null as its image parameter.
   /// </summary>
   private Byte[] _Imagem = null;

   public tblConfigEmailImagem( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
    public virtual Int64 refConfigEmail { get { return _refConfigEmail; } set { _refConfigEmail = value; } }
    public virtual Byte[] Imagem { get { return _Imagem; } set { _Imagem = value; } }

   /// <summary>
   /// Emits five values without ID or UPD. Slot 1 is the raw byte array, matching typeof(Byte[]) in
   /// FillTypes.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Imagem );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _refConfigEmail );
    Parameters.Add( Database.GetUSR() );
   }

   /// <summary>
   /// Emits the insert's five values followed by ID as the sixth.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Imagem );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( _refConfigEmail );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads columns 0 to 6 in alphabetical name order. GetBytes(2) supplies the image bytes.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _deleted = (Deleteds)dr.GetInt32( 0 );
    _ID = dr.GetInt64( 1 );
    _Imagem = dr.GetBytes( 2 );
    _PC = dr.GetInt64( 3 );
    _refConfigEmail = dr.GetInt64( 4 );
    _UPD = dr.GetDateTime( 5 );
    _USR = dr.GetInt64( 6 );

    return true;
   }

   /// <summary>
   /// Lists names in parameter order; these must match FillTypes position by position.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "deleted" );
            propriedades.Add( "Imagem" );
            propriedades.Add( "PC" );
            propriedades.Add( "refConfigEmail" );
            propriedades.Add( "USR" );
   }

   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Byte[]) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
   }

}
}
