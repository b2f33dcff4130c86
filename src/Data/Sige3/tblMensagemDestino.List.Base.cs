//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Typed list of tblMensagemDestino rows. Every method passes a procedure name, plus at most
    /// one argument, to the inherited LoadFromSP.
    /// </summary>
    [Serializable()]
    public abstract class tblMensagemDestinoList<T> : DBEntityListBase<T, Sige3Database> where T:tblMensagemDestino
     { 
          public tblMensagemDestinoList(Sige3Database Database) : base(Database) { }

        //---------------------------------------------------------------------------------
        // EXTERNAL METHODS
        //---------------------------------------------------------------------------------
        #region External Methods

        public void SelectByrefMensagemOrigem(Int64 refMensagemOrigem)
        { 
            // Filters on the Int64 key, passed unchanged.
            LoadFromSP("tblMensagemDestino_SelectByrefMensagemOrigem", refMensagemOrigem);
        } 
        public void SelectByrefPerguntaMensagemPossivel(Int64 refPerguntaMensagemPossivel)
        { 
            // Same shape as the method above, with a different key column.
            LoadFromSP("tblMensagemDestino_SelectByrefPerguntaMensagemPossivel", refPerguntaMensagemPossivel);
        } 
        public void SelectByDestinatario(Int64 refDestinatario)
        { 
            // Takes the same Int64 argument as the two methods below. The procedure name alone
            // decides which rows come back.
            LoadFromSP("tblMensagemDestino_clist_SelectByDestinatario", refDestinatario);
        } 
        public void SelectByDestinatarioLeituraObrigatoria(Int64 refDestinatario)
        { 
            // Passes only the recipient key. Any further condition is inside the procedure.
            LoadFromSP("tblMensagemDestino_clist_SelectByDestinatarioLeituraObrigatoria", refDestinatario);
        } 
        public void SelectByDestinatarioNovaMensagem(Int64 refDestinatario)
        { 
            LoadFromSP("tblMensagemDestino_clist_SelectByDestinatarioNovaMensagem", refDestinatario);
        } 
        public void SelectByMensagemOrigem(Int64 refMensagemOrigem)
        { 
            // Takes the same argument as SelectByrefMensagemOrigem but calls a different
            // procedure, so the two can return different rows.
            LoadFromSP("tblMensagemDestino_clist_SelectByMensagemOrigem", refMensagemOrigem);
        } 
        public void SelectByPerguntaMensagemPossivel(Int64 refPerguntaMensagemPossivel)
        { 
            // Like the method above, this calls a separate procedure from
            // SelectByrefPerguntaMensagemPossivel with the same argument.
            LoadFromSP("tblMensagemDestino_clist_SelectByPerguntaMensagemPossivel", refPerguntaMensagemPossivel);
        } 
        public void SelectRowAll1()
        { 
            // Calls its procedure with no arguments.
            LoadFromSP("tblMensagemDestino_clist_SelectRowAll1");
        }
#endregion // External Methods
          }

    // Class tblMensagemDestino

}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
