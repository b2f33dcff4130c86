/*
 * Maps a link between a product reference and an analytic account. InitFromReader fills the fields
 * from columns 0 to 6 by position. Writes emit deleted, PC, refContaAnalitica, refProduto and USR,
 * the order that FillProperties and FillTypes repeat, and updates append ID. PC and USR are taken
 * from Database.GetPC() and GetUSR().
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
[ Serializable()] 
public abstract class tblContaAnaliticaProdutos : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _USR = 0;
   private Int64 _PC = 0;
   private Int64 _refProduto = 0;
   private Int64 _refContaAnalitica = 0;

   public tblContaAnaliticaProdutos( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
    public virtual Int64 refProduto { get { return _refProduto; } set { _refProduto = value; } }
    public virtual Int64 refContaAnalitica { get { return _refContaAnalitica; } set { _refContaAnalitica = value; } }

   /// <summary>
   /// Emits five values, ID and UPD excluded.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( Database.GetPC() );
    // refContaAnalitica passes through SetReference; refProduto is added raw.
    Parameters.Add( SetReference(_refContaAnalitica) );
    Parameters.Add( _refProduto );
    Parameters.Add( Database.GetUSR() );
   }

   /// <summary>
   /// Emits the same five values, then ID sixth.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( SetReference(_refContaAnalitica) );
    Parameters.Add( _refProduto );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads columns in alphabetical order: refContaAnalitica at 3, refProduto at 4.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _deleted = (Deleteds)dr.GetInt32( 0 );
    _ID = dr.GetInt64( 1 );
    _PC = dr.GetInt64( 2 );
    _refContaAnalitica = dr.GetInt64( 3 );
    _refProduto = dr.GetInt64( 4 );
    _UPD = dr.GetDateTime( 5 );
    _USR = dr.GetInt64( 6 );

    return true;
   }

   /// <summary>
   /// Names follow the parameter order and must line up with FillTypes.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "deleted" );
            propriedades.Add( "PC" );
            propriedades.Add( "refContaAnalitica" );
            propriedades.Add( "refProduto" );
            propriedades.Add( "USR" );
   }

   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
   }

}
}
