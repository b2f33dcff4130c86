//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Typed list of tblMBRejeicao rows, filled through LoadFromSP, which is inherited from
    /// DBEntityListBase&lt;T, Sige3Database&gt;.
    /// </summary>
    [Serializable()]
    public abstract class tblMBRejeicaoList<T> : DBEntityListBase<T, Sige3Database> where T:tblMBRejeicao
     { 
          public tblMBRejeicaoList(Sige3Database Database) : base(Database) { }

        //---------------------------------------------------------------------------------
        // EXTERNAL METHODS
        //---------------------------------------------------------------------------------
        #region External Methods

        public void SelectByrefMBProcessamento(Int64 refMBProcessamento)
        { 
            // Passes the Int64 key unchanged as the only procedure argument. This is the only
            // query this list offers.
            LoadFromSP("tblMBRejeicao_SelectByrefMBProcessamento", refMBProcessamento);
        }
#endregion // External Methods
          }

    // Class tblMBRejeicao

}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
