/*
 * Holds a typed list of BioGrupoAcessoTerminal entities, filled through the inherited LoadFromSP,
 * which gets the stored procedure name and then the arguments in order.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Lista de objetos de negócio da classe BioGrupoAcessoTerminal
    /// </summary>
    [Serializable()]
    public abstract class BioGrupoAcessoTerminalList<T> : DBEntityListBase<T, Sige3Database> where T : BioGrupoAcessoTerminal
    {
        public BioGrupoAcessoTerminalList(Sige3Database Database)
            : base(Database)
        {
        }


        public void SelectAllRowByTerminalGrupoID(Int64 Terminal)
        {
            LoadFromSP("BioGrupoAcessoTerminal_clist_SelectAllRowByTerminalGrupoID", Terminal);
        }

        public void SelectRowByTerminalGrupoID(Int64 Terminal, Int64 GrupoID)
        {
            // Arguments are passed positionally, Terminal first and GrupoID second.
            LoadFromSP("BioGrupoAcessoTerminal_clist_SelectRowByTerminalGrupoID", Terminal, GrupoID);
        }
    }
}
