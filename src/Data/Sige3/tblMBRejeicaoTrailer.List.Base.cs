//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Typed list of tblMBRejeicaoTrailer rows, filled through LoadFromSP from
    /// DBEntityListBase&lt;T, Sige3Database&gt;.
    /// </summary>
    [Serializable()]
    public abstract class tblMBRejeicaoTrailerList<T> : DBEntityListBase<T, Sige3Database> where T:tblMBRejeicaoTrailer
     { 
          public tblMBRejeicaoTrailerList(Sige3Database Database) : base(Database) { }

        //---------------------------------------------------------------------------------
        // EXTERNAL METHODS
        //---------------------------------------------------------------------------------
        #region External Methods

        public void SelectByrefMBProcessamento(Int64 refMBProcessamento)
        { 
            // Passes the Int64 key unchanged as the only procedure argument. This is the only
            // query this list exposes.
            LoadFromSP("tblMBRejeicaoTrailer_SelectByrefMBProcessamento", refMBProcessamento);
        }
#endregion // External Methods
          }

    // Class tblMBRejeicaoTrailer

}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
