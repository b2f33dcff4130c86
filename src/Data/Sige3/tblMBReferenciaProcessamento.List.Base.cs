//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Typed list of tblMBReferenciaProcessamento rows. Each query method passes a stored-procedure
    /// name and its arguments to LoadFromSP, which is inherited from DBEntityListBase.
    /// </summary>
    [Serializable()]
    public abstract class tblMBReferenciaProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T:tblMBReferenciaProcessamento
     { 
          public tblMBReferenciaProcessamentoList(Sige3Database Database) : base(Database) { }

        //---------------------------------------------------------------------------------
        // EXTERNAL METHODS
        //---------------------------------------------------------------------------------
        #region External Methods

        public void SelectByrefMBReferencia(Int64 refMBReferencia)
        { 
            // Filters on the Int64 reference key. The argument goes unchanged to the procedure.
            LoadFromSP("tblMBReferenciaProcessamento_SelectByrefMBReferencia", refMBReferencia);
        } 
        /// <summary>
        /// Takes the reference as a String, unlike SelectByrefMBReferencia, which takes the Int64
        /// key.
        /// </summary>
        public void SelectRowByMBReferencia(String MBReferencia)
        { 
            LoadFromSP("tblMBReferenciaProcessamento_clist_SelectRowByMBReferencia", MBReferencia);
        } 
        public void SelectRowByNaoProcessados()
        { 
            // Passes no arguments, so any filtering happens inside the stored procedure.
            LoadFromSP("tblMBReferenciaProcessamento_clist_SelectRowByNaoProcessados");
        } 
        public void SelectRowByNaoProcessadosReferencia(String Referencia)
        { 
            LoadFromSP("tblMBReferenciaProcessamento_clist_SelectRowByNaoProcessadosReferencia", Referencia);
        } 
        /// <summary>
        /// The argument is an Int64 named ID, handed unchanged to the procedure.
        /// </summary>
        public void SelectRowByReferencia(Int64 ID)
        { 
            LoadFromSP("tblMBReferenciaProcessamento_clist_SelectRowByReferencia", ID);
        }
#endregion // External Methods
          }

    // Class tblMBReferenciaProcessamento

}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
