/*
 * Maps an analytic account row with a Codigo and a Descricao. InitFromReader fills the fields from
 * columns 0 to 6 by position. The insert and update fillers emit Codigo, deleted, Descricao, PC
 * and USR in that order, with update adding ID. FillProperties and FillTypes name and type the
 * same five slots. PC and USR are written from Database.GetPC() and GetUSR().
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
[ Serializable()] 
public abstract class tblContaAnalitica : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _USR = 0;
   private String _Codigo = "";
   private String _Descricao = "";
   private Int64 _PC = 0;

   public tblContaAnalitica( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public virtual String Codigo { get { return _Codigo; } set { _Codigo = value; } }
    public virtual String Descricao { get { return _Descricao; } set { _Descricao = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }

   /// <summary>
   /// Emits five values in alphabetical order, ID and UPD excluded. The strings default to empty,
   /// not null.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    Parameters.Add( _Codigo );
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Descricao );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( Database.GetUSR() );
   }

   /// <summary>
   /// Emits the insert's five values, then ID as the sixth.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( _Codigo );
    Parameters.Add( (Int32)deleted );
    Parameters.Add( _Descricao );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads in alphabetical column order: Codigo at 0 through USR at 6, with ID at 3.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _Codigo = dr.GetString( 0 );
    _deleted = (Deleteds)dr.GetInt32( 1 );
    _Descricao = dr.GetString( 2 );
    _ID = dr.GetInt64( 3 );
    _PC = dr.GetInt64( 4 );
    _UPD = dr.GetDateTime( 5 );
    _USR = dr.GetInt64( 6 );

    return true;
   }

   /// <summary>
   /// Names and types must match the parameter order: String, Int32, String, Int64, Int64.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "Codigo" );
            propriedades.Add( "deleted" );
            propriedades.Add( "Descricao" );
            propriedades.Add( "PC" );
            propriedades.Add( "USR" );
   }

   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(String) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(String) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
   }

}
}
