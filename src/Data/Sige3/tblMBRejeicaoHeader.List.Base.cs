//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Typed list of tblMBRejeicaoHeader rows. Each method hands a procedure name and its argument
    /// to the inherited LoadFromSP.
    /// </summary>
    [Serializable()]
    public abstract class tblMBRejeicaoHeaderList<T> : DBEntityListBase<T, Sige3Database> where T:tblMBRejeicaoHeader
     { 
          public tblMBRejeicaoHeaderList(Sige3Database Database) : base(Database) { }

        //---------------------------------------------------------------------------------
        // EXTERNAL METHODS
        //---------------------------------------------------------------------------------
        #region External Methods

        public void SelectByrefMBProcessamento(Int64 refMBProcessamento)
        { 
            // Filters on the Int64 key, passed unchanged.
            LoadFromSP("tblMBRejeicaoHeader_SelectByrefMBProcessamento", refMBProcessamento);
        } 
        public void SelectLastReceived(DateTime data)
        { 
            // Passes the DateTime unchanged. Any comparison against it happens inside the
            // procedure.
            LoadFromSP("tblMBRejeicaoHeader_clist_SelectLastReceived", data);
        } 
        public void SelectRowByIDFicheiro(String ficheiro)
        { 
            // Takes the file identifier as a String, matching the String type of IDFicheiro on the
            // row class.
            LoadFromSP("tblMBRejeicaoHeader_clist_SelectRowByIDFicheiro", ficheiro);
        }
#endregion // External Methods
          }

    // Class tblMBRejeicaoHeader

}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
