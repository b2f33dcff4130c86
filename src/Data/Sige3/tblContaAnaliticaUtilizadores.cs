/*
 * Maps an analytic account assignment that carries a Tipo and several optional references: year,
 * class, class cycle, user and user group. InitFromReader fills the fields from columns 0 to 11 by
 * position. The insert and update fillers emit ten values in alphabetical name order, with update
 * adding ID as the eleventh. FillProperties and FillTypes mirror those ten slots. Five of the six
 * references pass through SetReference; refUTilizador does not. PC and USR are written from the
 * Database object.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
[ Serializable()] 
public abstract class tblContaAnaliticaUtilizadores : DBEntityBase<Sige3Database>
{
   private Int64 _ID = 0;
   private Deleteds _deleted = Deleteds.NotDeleted;
   private DateTime _UPD = new DateTime(1800,1,1);
   private Int64 _USR = 0;
   private Int64 _PC = 0;
   /// <summary>
   /// The name is spelled refUTilizador and differs only in letter case from the refUtilizadorGrupo
   /// prefix. The property, reader and name list all use this exact spelling.
   /// </summary>
   private Int64 _refUTilizador = 0;
   private Int64 _refContaAnalitica = 0;
   private Int32 _Tipo = 0;
   private Int64 _refAno = 0;
   private Int64 _refTurma = 0;
   private Int64 _refTurmaCiclo = 0;
   private Int64 _refUtilizadorGrupo = 0;

   public tblContaAnaliticaUtilizadores( Sige3Database Database ) : base(Database) {}

    public override Int64 ID { get { return _ID; } set { _ID = value; } }
    public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
    public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
    public virtual Int64 USR { get { return _USR; } set { _USR = value; } }
    public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
    public virtual Int64 refUTilizador { get { return _refUTilizador; } set { _refUTilizador = value; } }
    public virtual Int64 refContaAnalitica { get { return _refContaAnalitica; } set { _refContaAnalitica = value; } }
    public virtual Int32 Tipo { get { return _Tipo; } set { _Tipo = value; } }
    public virtual Int64 refAno { get { return _refAno; } set { _refAno = value; } }
    public virtual Int64 refTurma { get { return _refTurma; } set { _refTurma = value; } }
    public virtual Int64 refTurmaCiclo { get { return _refTurmaCiclo; } set { _refTurmaCiclo = value; } }
    public virtual Int64 refUtilizadorGrupo { get { return _refUtilizadorGrupo; } set { _refUtilizadorGrupo = value; } }

   /// <summary>
   /// Emits ten values without ID or UPD. Alphabetical ordering puts refUTilizador at index 6,
   /// before refUtilizadorGrupo at 7.
   /// </summary>
   protected override void FillParametersInsert( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( Database.GetPC() );
    // These four references, and refUtilizadorGrupo below, go through SetReference.
    Parameters.Add( SetReference(_refAno) );
    Parameters.Add( SetReference(_refContaAnalitica) );
    Parameters.Add( SetReference(_refTurma) );
    Parameters.Add( SetReference(_refTurmaCiclo) );
    // Added as a raw Int64, unlike the references around it.
    Parameters.Add( _refUTilizador );
    Parameters.Add( SetReference(_refUtilizadorGrupo) );
    Parameters.Add( _Tipo );
    Parameters.Add( Database.GetUSR() );
   }

   /// <summary>
   /// Emits the same ten values, then ID, so an update carries eleven parameters with the key at
   /// index 10.
   /// </summary>
   protected override void FillParametersUpdate( List<object> Parameters )
   {
    Parameters.Add( (Int32)deleted );
    Parameters.Add( Database.GetPC() );
    Parameters.Add( SetReference(_refAno) );
    Parameters.Add( SetReference(_refContaAnalitica) );
    Parameters.Add( SetReference(_refTurma) );
    Parameters.Add( SetReference(_refTurmaCiclo) );
    Parameters.Add( _refUTilizador );
    Parameters.Add( SetReference(_refUtilizadorGrupo) );
    Parameters.Add( _Tipo );
    Parameters.Add( Database.GetUSR() );
    Parameters.Add( ID );
   }

   /// <summary>
   /// Reads columns 0 to 11 alphabetically. Tipo is the only Int32 besides deleted, and UPD at 10
   /// is the only DateTime.
   /// </summary>
   protected override bool InitFromReader(IMioDataReader dr)
   {
    _deleted = (Deleteds)dr.GetInt32( 0 );
    _ID = dr.GetInt64( 1 );
    _PC = dr.GetInt64( 2 );
    _refAno = dr.GetInt64( 3 );
    _refContaAnalitica = dr.GetInt64( 4 );
    _refTurma = dr.GetInt64( 5 );
    _refTurmaCiclo = dr.GetInt64( 6 );
    _refUTilizador = dr.GetInt64( 7 );
    _refUtilizadorGrupo = dr.GetInt64( 8 );
    _Tipo = dr.GetInt32( 9 );
    _UPD = dr.GetDateTime( 10 );
    _USR = dr.GetInt64( 11 );

    return true;
   }

   /// <summary>
   /// Lists ten names in exactly the order the fillers add values; a new column needs an entry at
   /// the matching index here, in FillTypes and in both fillers.
   /// </summary>
   protected override void FillProperties( List<String> propriedades )
   {
            propriedades.Add( "deleted" );
            propriedades.Add( "PC" );
            propriedades.Add( "refAno" );
            propriedades.Add( "refContaAnalitica" );
            propriedades.Add( "refTurma" );
            propriedades.Add( "refTurmaCiclo" );
            propriedades.Add( "refUTilizador" );
            propriedades.Add( "refUtilizadorGrupo" );
            propriedades.Add( "Tipo" );
            propriedades.Add( "USR" );
   }

   /// <summary>
   /// By position: Int32 for deleted, Int64 for PC and the six references, Int32 for Tipo and Int64
   /// for USR.
   /// </summary>
   protected override void FillTypes( List<Type> tipos )
   {
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int64) );
            tipos.Add( typeof(Int32) );
            tipos.Add( typeof(Int64) );
   }

}
}
